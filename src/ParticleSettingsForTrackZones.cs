/*
 * Serializable struct that pairs a zone name and a TrackZoneType with dirt settings and smoke
 * settings for editing in the Unity inspector.
 */
using UnityEngine;
using System;

[System.Serializable]
public struct ParticleSettingsForTrackZones
{
	[SerializeField]
	public string trackZoneName;

	[SerializeField]
	public TrackZoneType trackZoneType;
	
	[SerializeField]
	public DirtSettings dirtSettings;

	[SerializeField]
	public SmokeSettings smokeSettings;
}
