/*
 * Declares six dialog outcome values, numbered 0 to 5 in declaration order.
 */
using UnityEngine;

public enum MNDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
