/*
 * Shared title, message and completion callback for native message popups.
 */
using System;
using UnityEngine;

public class MNPopup : MonoBehaviour {
		
		public string title;
		public string message;		
		
		public Action<MNDialogResult> OnComplete = (a)=>{};
		
		private static Action<MNDialogResult> au;
}
