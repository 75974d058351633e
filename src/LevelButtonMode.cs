using System.ComponentModel.Design;
using System.Reflection.Emit;
using System.Security;
using System.Runtime.CompilerServices;
using UnityEngine;
using GoogleMobileAds.Api;
using System.Xml.Serialization;
using fgl.SimpleJSON;

/// <summary>
/// play is 0, so an unset mode is play rather than one of the locked modes.
/// </summary>
public enum LevelButtonMode
{
	play,
	locked,
	lockedWorld,
	lockedShare,
	popupLong
}
