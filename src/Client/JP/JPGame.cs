/*
 * Json.NET target types for the lobby layout. There are three slot-track layouts, plus a game-hub
 * footer made of pages of clips. Each slot-track layout has a grid size and a jagged array of page
 * elements. Constructors create the nested records up front, so a layout without one of those keys
 * still has a non-null object. SlotTrack_DataModel wraps one slot-track layout for the rest of the
 * client. Page elements turn their size strings into an icon tier and a list of game ids.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class JPFremontUnlocksOnRecord : SGRecord
	{
		public JPFremontUnlocksOnRecord() { }

		[JsonProperty("mobile")]
		public int[] mobile         { get; set; }

		[JsonProperty("canvas")]
		public int[] canvas         { get; set; }

		[JsonProperty("unavailable")]
		public int[] unavailable    { get; set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGameHubClipRecord
	{
		public JPGameHubClipRecord() { }
		/// <summary>
		/// A call with no arguments binds to the parameterless constructor, not to this one. So new
		/// JPGameHubClipRecord() leaves all three strings null, and only a call with at least one
		/// argument gets the "" defaults.
		/// </summary>
		public JPGameHubClipRecord( string _link = "", string _elementName = "", string _name = "") {
			this.link = _link;
			this.elementName = _elementName;
			this.Name = _name;

		}
		[JsonProperty("link")]
		public string link { get; protected set; }
		/// <summary>
		/// elementName is filled from the "json_layout" key, not from a key matching its name.
		/// </summary>
		[JsonProperty("json_layout")]
		public string elementName { get; protected set; }
		[JsonProperty("name")]
		public string Name { get; protected set; }

	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGameHubLayoutRecord
	{
		public JPGameHubLayoutRecord() { }

		/// <summary>
		/// Pages arrive as an array of arrays, so each outer entry holds its own list of page
		/// records.
		/// </summary>
		[JsonProperty("pages")]
		public JPGameHubPageRecord[][] GameHubPageRecord { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGameHubPageRecord
	{

		public JPGameHubPageRecord() { }

		[JsonProperty("type")]
		public string Type { get; protected set; }
		
		[JsonProperty("clips")]
		public JPGameHubClipRecord[] GameHubClipRecords { get; protected set; }

		/// <summary>
		/// FeatureSlotID is filled from the page's "id" key.
		/// </summary>
		[JsonProperty("id")]
		public int FeatureSlotID { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGameLobbyLayoutRecord : SGRecord
	{
		public JPGameLobbyLayoutRecord() : base()
		{
			// The layouts are created here so a server payload that omits one of the four keys
			// still leaves a non-null record in its place.
			StandardSlotTrackLayout			= new JPSlotTrackLayoutRecord();
			PremiumSlotTrackLayout			= new JPSlotTrackLayoutRecord();
			OldDowntownSlotTrackLayout		= new JPSlotTrackLayoutRecord();
			GameHubLayout					= new JPGameHubLayoutRecord();
		}
		
		[JsonProperty("lobby")]
		public JPSlotTrackLayoutRecord StandardSlotTrackLayout	{ get; set; }
		
		[JsonProperty("high_roller")]
		public JPSlotTrackLayoutRecord PremiumSlotTrackLayout	{ get; set; }
		
		[JsonProperty("fremont_street")]
		public JPSlotTrackLayoutRecord OldDowntownSlotTrackLayout	{ get; set; }

		[JsonProperty("footer")]
		public JPGameHubLayoutRecord GameHubLayout					{ get; set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPLobbyMessage 
	{
		public JPLobbyMessage() {}

		[JsonProperty("message")]
		public string Message { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPLobbyMessagesExtraData {

		public JPLobbyMessagesExtraData() { }

		[JsonProperty("monopoly")]
		public JPLobbyMessage[] LobbyMonopolyMessages { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPSlotTrackGridSizeRecord 
	{
		public JPSlotTrackGridSizeRecord() {}
		public JPSlotTrackGridSizeRecord(int _numColumns, int _numRows) {
			this.numColumns = _numColumns;
			this.numRows = _numRows;
		}

		/// <summary>
		/// "x" in the JSON is the column count and "y" is the row count.
		/// </summary>
		[JsonProperty("x")]
		public int numColumns { get; protected set; }

		[JsonProperty("y")]
		public int numRows { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPSlotTrackLayoutRecord 
	{
		public JPSlotTrackLayoutRecord() {
			// Created up front so a layout without "grid_size" still reports a grid, with zero
			// columns and rows.
			this.SlotTrackGridSizeRecord = new JPSlotTrackGridSizeRecord();
		}
		[JsonProperty("grid_size")]
		public JPSlotTrackGridSizeRecord SlotTrackGridSizeRecord { get; protected set; }
		[JsonProperty("pages")]
		public JPSlotTrackPageRecord[][] SlotTrackPagesRecord { get; protected set; }
	}

	public class JPSlotTrackPageElementRecord
	{
		public JPSlotTrackPageElementRecord() {}
		[JsonProperty("size")]
		public string size { get; protected set; }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPSlotTrackPageRecord 
	{
		public JPSlotTrackPageRecord() {}
		/// <summary>
		/// As with the clip record, a call with no arguments binds to the parameterless
		/// constructor. The defaults here, such as id -1, apply only when at least one argument is
		/// passed.
		/// </summary>
		public JPSlotTrackPageRecord(string _size = "",
		                             string _type = "",
		                             int _id = -1,
		                             string _element_size = "",
		                             int _level = 0,
		                             int[] _games = null) 
		{
			this.size = _size;
			this.type = _type;
			this.id = _id;
			this.element_size = _element_size;
			this.level = _level;
			this.games = _games;
		}

		[JsonProperty("size")]
		public string size { get; protected set; }
		[JsonProperty("type")]
		public string type { get; protected set; }	//game, announcement, level_group
		[JsonProperty("id")]
		public int id { get; protected set; }		//Game ID if type == "game", announcement ID if type == "announcement"
		[JsonProperty("element_size")]
		public string element_size { get; protected set; }
		//Added extra "IconSize" parameter to get around an error with the client's Fremont icon redesigns.
		//Lets "level_group" have the correct Fremont size - but with the duplicate icons logic for the rest of the icon layout otherwise intact.
		public string IconSize 
		{
			// For example, a "level_group" element with size "2x4" and element_size "2x2" reports
			// "2x2", while a "game" element reports its size.
			get
			{
				if(type == "level_group")
				{
					return element_size;
				}
				return size;
			}
		}
		[JsonProperty("level")]
		public int level { get; protected set; }
		[JsonProperty("games")]
		public int[] games { get; protected set; }

		/// <summary>
		/// For "level_group" it yields each non-zero entry of games in order, so games {12, 0, 7}
		/// yields 12 then 7. games must then be non-null, because the foreach enumerates it
		/// directly. Any other type yields its single id unless it is 0, so an element built with
		/// the default id -1 yields -1.
		/// </summary>
		public IEnumerable<int> AllGameIds
		{
			get
			{
				if (type == "level_group")
				{
					foreach (int id in games)
					{
						if (id == 0)
						{
							continue;
						}
						yield return id;
					}
				}
				else if (id != 0)
				{
					yield return id;
				}
			}
		}

		public SlotIconTier Tier
		{
			get
			{
				// The mapping runs opposite to the tier numbers: "2x4" is Tier1 and "2x2" is
				// Tier3. Any other string, including a null IconSize, falls to Invalid.
				switch (IconSize)
				{
				case "2x2":return SlotIconTier.Tier3;
				case "3x2":return SlotIconTier.Tier2;
				case "2x4":return SlotIconTier.Tier1;
				default: return SlotIconTier.Invalid;
				}
			}
		}
	}

	public class SlotTrack_DataModel : JPObject
	{
		/// <summary>
		/// Keeps a reference to the given record, so changes made to that object are visible
		/// through SlotTrackData.
		/// </summary>
		public SlotTrack_DataModel(JPSlotTrackLayoutRecord layoutRecord)
		{
			SlotTrackData = layoutRecord;
		}

		public JPSlotTrackLayoutRecord SlotTrackData { get; protected set; }
	}

}
