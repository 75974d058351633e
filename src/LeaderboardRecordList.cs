/*
 * Stores one leaderboard received as a JSON array, when it arrived, and which row belongs to the
 * current player. NewList replaces everything; GetItem and GetMe return null until a list has been
 * loaded. IsTimeForNew reports whether the data is over a minute old.
 */
using System;
using fgl.SimpleJSON;


public class LeaderboardRecordList {
	
	
	public LeaderboardTypes Type;	
	
	LeaderboardRecord[] _list;
	
	/// <summary>
	/// The 1970 value marks the list as never loaded, and GetItem and IsTimeForNew compare against
	/// it.
	/// </summary>
	DateTime _lastTime=new DateTime (1970,1,1,0,0,0,0);
	
	/// <summary>
	/// -1 means no entry had "me" set to 1.
	/// </summary>
	int _myPos=-1;
	
	public void NewList(JSONNode newList, LeaderboardTypes type)
	{
		this.Type=type;
		
		_list=new LeaderboardRecord[newList.AsArray.Count];
		
		_lastTime=DateTime.Now;
		
		int i=0;
		
		_myPos=-1;
		
		foreach (JSONNode item  in newList.AsArray)  {
			
			var record =  new LeaderboardRecord {
				Name=item["name"],
				Cups=item["cups"].AsInt,
				Rank=item["rank"].AsInt,
				Picture=item["picture"],
				FBID=item["fbid"],
				IsMe=(item["me"].AsInt==1),
			};
			
			// If several entries are flagged, the last one wins.
			if(record.IsMe) {
				_myPos=i;
			}
			
			_list[i]=record;
			i++;
		}
		
	}
	
	public LeaderboardRecord GetItem(int pos) {
		
		if(_lastTime==new DateTime (1970,1,1,0,0,0,0))
			return null;
		
		if(_list==null || _list.Length==0 || _list.Length<=pos)
			return null;
		
		
		return _list[pos];
	}
	
	public bool IsTimeForNew() {
		if(_lastTime == new DateTime(1970,1,1,0,0,0,0))
			return true;
		var utcTime1 = _lastTime.ToUniversalTime();
		var utcTime2 = DateTime.Now.ToUniversalTime();
		
		TimeSpan result = utcTime2-utcTime1;
		
		// E.g. 61 seconds after loading this returns true, but exactly 60 returns false.
		return result.TotalSeconds>60;
	}
	
	public int GetLength() {
		if(_list!=null)
			return _list.Length;
		else
			return 0;
	}
	
	public LeaderboardRecord GetMe() {
		if(_myPos==-1)
			return null;
		else 
			return GetItem(_myPos);
	}
	
}
