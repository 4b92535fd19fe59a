/*
 * Declares five swipe states, numbered 0 to 4 in declaration order.
 */
using UnityEngine;

public enum SWIPE_STATE
{
    GUI_STATE,
    OBJ_STATE_NORMAL,
    OBJ_STATE_WITH_Y,
    OBJ_STATE_WITH_SCALE,
	GUI_TEXTURE_STATE,
}
