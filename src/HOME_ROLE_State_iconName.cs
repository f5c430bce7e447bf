/*
 * Lists role state icon identifiers, numbered 0 to 5 in declaration order.
 */
using UnityEngine;

public enum HOME_ROLE_State_iconName
{ 
	shuijiao, wc, e, kun,shengqi,kaixin
}
