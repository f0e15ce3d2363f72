/*
 * Chooses sprites for players and for finishing places from inspector-assigned lists. Player icons
 * wrap around their list by id, while rank and award icons are looked up by one-based place with
 * the last sprite as the fallback.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class JPPlayerIconController : JPMonoBehaviour 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		[SerializeField] private Sprite blaze;
		[SerializeField] private List<Sprite> icons;
		[SerializeField] private List<Sprite> rankIcons;
		[SerializeField] private List<Sprite> awardIcons;

		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public Sprite Blaze
		{
			get
			{
				return blaze;
			}
			set
			{
				blaze = value;
			}
		}

		public List<Sprite> Icons
		{
			get
			{
				return icons;
			}
			protected set
			{
				icons = value;
			}
		}

		public List<Sprite> RankIcons
		{
			get
			{
				return rankIcons;
			}
			set
			{
				rankIcons = value;
			}
		}

		public List<Sprite> AwardIcons
		{
			get
			{
				return awardIcons;
			}
			set
			{
				awardIcons = value;
			}
		}
		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public Sprite IconForPlayer(int playerId)
		{
			// Modulo wraps ids onto the list: with 5 icons, player 12 gets Icons[2].
			return Icons[playerId % Icons.Count];
		}

		public Sprite RankIconForPlace(int rank)
		{
			return IconForPlace(rank, RankIcons);
		}

		public Sprite AwardIconForPlace(int rank)
		{
			return IconForPlace(rank, AwardIcons);
		}

		protected Sprite IconForPlace(int rank, List<Sprite> sprites)
		{
			// Places are one-based: with 3 sprites, rank 1 gives sprites[0], while rank 0, a
			// negative rank or rank 7 all give sprites[2]. The list must not be empty.
			if ( rank > 0 && rank <= sprites.Count )
			{
				return sprites[rank-1];
			}
			else
			{
				return sprites[sprites.Count-1];
			}
		}
	}
}
