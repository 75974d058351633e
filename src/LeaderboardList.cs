/*
 * Holds one LeaderboardRecordList per LeaderboardTypes value, indexed by enum position, plus the
 * type the UI currently shows.
 */
using fgl.SimpleJSON;
using System.Collections.Generic;
using UnityEngine;
using System;

public class LeaderboardList {
	
	public LeaderboardRecordList[] List=new LeaderboardRecordList[Enum.GetNames(typeof(LeaderboardTypes)).Length];
		
	public LeaderboardTypes SelectedType=LeaderboardTypes.LOCAL;
	
	
	public LeaderboardList() {
		

		for(int i=0; i<Enum.GetNames(typeof(LeaderboardTypes)).Length; i++) {
			// Every slot is filled here, so entries start non-null before any data arrives.
			List[i]=new LeaderboardRecordList();
		}
	}
	
	
	public LeaderboardRecordList GetGlobal() {
		return List[0];
	}
	
	public LeaderboardRecordList GetLocal() {
		return List[1];
	}
	
	
}
