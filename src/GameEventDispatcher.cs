/*
 * Routes GameEvent objects to listener delegates registered under the event's _TAG string.
 * Dispatches can nest. A removal requested while any dispatch is running is queued and applied
 * when the outermost dispatch finishes, so removals never change a list under the loop.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CommLib;
using GameFramework;

/// <summary>
/// 游戏里的全局事件监听与派发
/// </summary>
public class GameEventDispatcher  {

	static Dictionary<string,List<OnGameEvent>> events = new Dictionary<string, List<OnGameEvent>>();
	static List<KeyValuePair<string, OnGameEvent>> cacheRemove = new List<KeyValuePair<string, OnGameEvent>> ();
	/// <summary>
	/// True while any dispatch is running, including nested ones; removeListener checks it to defer
	/// removals.
	/// </summary>
	static bool isDispatching = false;
	public static void dispatcherEvent(object sender, GameEvent evt)
	{

		if (evt == null) {
			return;
		}
		// Saving the previous flag lets a listener dispatch again; only the outermost call, where
		// wasDispatching is false, applies the queued removals.
		bool wasDispatching = isDispatching;
		isDispatching = true;
		
		try {
			if(events.ContainsKey(evt._TAG))
			{
				var list = events[evt._TAG];
				// Count is fixed at the start, so listeners added during this pass are first
				// called on the next dispatch; the check below stops early if the list holds fewer
				// entries than counted.
				var count = list.Count;
	            for (int i = 0; i < count; i++)
				{
	                if (i >= list.Count)
	                {
	                    break;
	                }
					var onEvt = list[i];
					if(onEvt != null){
						onEvt(sender, evt);
					}
				}    
			
			}
		} finally {
			// This runs in finally, so queued removals are applied even if a listener throws.
			if(!wasDispatching && cacheRemove.Count > 0){
				foreach(KeyValuePair<string, OnGameEvent> pair in cacheRemove){
	                 if(events.ContainsKey(pair.Key)) events[pair.Key].Remove(pair.Value);
	                 if(events.ContainsKey(pair.Key)) events[pair.Key].Remove(pair.Value);
	            }
				cacheRemove.Clear();
			}
			isDispatching = wasDispatching;
		}
	}

	public static void addListener(string tag, OnGameEvent evt){
		cacheRemove.RemoveAll(pair => pair.Key == tag && pair.Value == evt); // 派发中移除后又添加的监听器不再移除
		if(!events.ContainsKey(tag)){
			events.Add(tag, new List<OnGameEvent>());
		}
		// A delegate already in the list is not added again, so each listener is called at most
		// once per dispatch.
		if(!events[tag].Contains(evt)){
			events[tag].Add (evt);
		}
	}

	public static void removeListener(string tag, OnGameEvent evt){
		if(isDispatching){ // 如果正在派发事件时移除事件监听器， 则将待移除的放入移除缓存中，派发结束后即移除
            cacheRemove.Add(new KeyValuePair<string, OnGameEvent>(tag, evt));
		}
		else{
			if(events.ContainsKey(tag))
			{
				if(events[tag].Contains(evt))
				{
					events[tag].Remove(evt);
				}
			}
		}
	}
}
