/*
 * Builds one page of the slot track as a grid of tiles and fades it in or out. CreateSlotIcons
 * sets the grid size, and InitGrid creates one named child cell per grid position plus a matching
 * occupancy map. Each page record then claims a rectangle through AddElement, which marks those
 * cells taken and parents the tile under the rectangle's top-left cell. Records are placed in
 * array order, first fit, so earlier records take the upper-left space. Enabling or disabling the
 * panel asks the parent's movement controller to refresh its track data.
 */
namespace RENNOTIA.Client.JP
{
	using UnityEngine;
	using System.Collections;
	using System;
	using RENNOTIA.Foundation;
	using System.Collections.Generic;
	using UnityEngine.UI;

    public class JPSlotTrackPanelController : JPMonoBehaviour
	{
        [SerializeField]
        private string SlotIconTierOneContainer;
        [SerializeField]
        private string SlotIconTierTwoContainer;
        [SerializeField]
        private string SlotIconTierThreeContainer;
        [SerializeField]
        private string SlotTrackLevelGroup;
        /// <summary>
        /// CreateSlotElement appends one entry per slot record, in page order.
        /// </summary>
        public List<JPSlotTrackSlotIconController> mySlotIconControllers = new List<JPSlotTrackSlotIconController>();
		public GridLayoutGroup mainLayoutGroup;
        private int numGridCols;
        private int numGridRows;
        /// <summary>
        /// Occupancy map indexed [column, row]; true means a tile or an empty record already claims
        /// that cell.
        /// </summary>
        private bool[,] gridAllocation;
        private float cellWidth;
        private float cellHeight;
        private float trackWidth;
        private float trackHeight;
		public CanvasGroup myCanvasGroup;
		private JPSlotTrackPageRecord[] myPageLayout;
		public JPSlotTrackController slotTrackController;
		/// <summary>
		/// Kept so Fade can stop a running fade before starting the next one.
		/// </summary>
		private IEnumerator fadeOverTimerCoroutine;
        
		
		
		

        
        protected virtual void Awake()
		{
			base.Awake();

			// Cached for FadeOverTime, which needs the panel to carry a CanvasGroup.
			myCanvasGroup = gameObject.GetComponent<CanvasGroup>();

			SetGameObjectToLayer( gameObject.transform , LayerMaskID.DontRender );

		}
        
		public void CreateSlotIcons( JPSlotTrackGridSizeRecord gridLayout , JPSlotTrackPageRecord[] pageLayout )
		{

			numGridCols		= gridLayout.numColumns;
			numGridRows		= gridLayout.numRows;
			myPageLayout	= pageLayout;


			// The grid must exist before any record is placed, since AddElement reads
			// gridAllocation and looks up the named cells.
			InitGrid();

			// Records are handled by type: "empty" reserves space with no object, "level_group"
			// builds a level group, "ad" and "promo" are skipped and take no grid space, and any
			// other type becomes a slot icon.
			foreach( JPSlotTrackPageRecord record in pageLayout )
			{
				if( record.type == "empty" )
				{
					CreateEmpty( record );
				}
				else if( record.type == "level_group" )
				{
					CreateLevelGroupElement( record );
				}
                else if( record.type != "ad" && record.type != "promo")
                {
                    CreateSlotElement(record);
                }
			}


		}

        private void InitGrid()
        {
            // A new bool array starts all false, so every cell begins free.
            gridAllocation = new bool[numGridCols, numGridRows];
            PopulateGrid();	
        }
		
        /// <summary>
        /// Lays out a grid of cells where the size is determined by numGridCols, numGridRows, cellWidth and cellHeight
        /// </summary>
        private void PopulateGrid()
        {
            // The track area is fixed at 1350 by 600; with 4 columns and 3 rows each cell is 337.5
            // by 200, using float division because the track sizes are floats.
            trackWidth = 1350;
            trackHeight = 600;
            cellWidth = trackWidth / numGridCols;
            cellHeight = trackHeight / numGridRows;
			mainLayoutGroup.cellSize = new Vector2(cellWidth, cellHeight);
            for (int y = 0; y < numGridRows; y++)
            {
                for (int x = 0; x < numGridCols; x++)
                {
                    GameObject slotGridCell = new GameObject();
                    // Cells are named after the panel as _Cell_x-y so AddElement can find a
                    // rectangle's top-left cell by column and row.
                    slotGridCell.name = gameObject.name + "_Cell_" + x + "-" + y;
                    RectTransform slotGridCellRect = slotGridCell.AddComponent<RectTransform>();
                    slotGridCellRect.localScale = new Vector3(1, 1, 1);
                    slotGridCell.transform.SetParent(gameObject.transform, false);
                    gridAllocation[x, y] = false;
                }
            }
        }
		
        /// <summary>
        /// Add an element to the grid.
        /// </summary>
        private Vector2 AddElement(int rowSizeRequested, int colSizeRequested, GameObject elementGO)
        {
            // The first argument is the width in columns and the second the height in rows, as
            // callers pass them from a "WxH" size. Rows are scanned from 0, and columns from 0
            // within each row, and the first start whose whole rectangle is free wins. On a 6x3
            // grid a first 2x2 goes to (0,0); a second 2x2 overlaps at columns 0 and 1 and lands
            // at (2,0).
            bool isAreaFree = true;
            int col, row;
			Vector2 sizeAllocated = new Vector2();
            // The loop bounds keep the rectangle inside the grid: with 6 columns and width 2, the
            // start column runs from 0 to 4.
            for (row = 0; row < numGridRows - (colSizeRequested - 1); row++)
            {
                isAreaFree = true;
                for (col = 0; col < numGridCols - (rowSizeRequested - 1); col++)
                {
                    isAreaFree = true;
                    for (int ix = 0; ix < rowSizeRequested; ix++)
                    {
                        isAreaFree = true;
                        for (int jy = 0; jy < colSizeRequested; jy++)
                        {
                            if (gridAllocation[col + ix, row + jy] == true)
                            {
                                isAreaFree = false;
                            }
                            if (!isAreaFree)
                            {
                                break;
                            }
                        }
                        if (!isAreaFree)
                        {
                            break;
                        }
                    }
                    if (isAreaFree)
                    {
                        GameObject foundParentCells = transform.FindChild(gameObject.name + "_Cell_" + col + "-" + row).gameObject;
						
						// The returned vector is the rectangle's top-left column and row, not its
						// size.
						sizeAllocated.x = col;
						sizeAllocated.y = row;
						
                        // Marking the cells taken makes later placements skip this rectangle.
                        for (int ix = 0; ix < rowSizeRequested; ix++)
                        {
                            for (int jy = 0; jy < colSizeRequested; jy++)
                            {
                                gridAllocation[col + ix, row + jy] = true;
                            }
                        }
						
						//null would be empty cell
						if(elementGO != null)
						{
							//scale content to appropriate size
							elementGO.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(rowSizeRequested * cellWidth, colSizeRequested * cellHeight);
							elementGO.gameObject.transform.SetParent(foundParentCells.transform, false);
						}
						
						return sizeAllocated;
                    }
                }
            }
			// When no rectangle fits, nothing is marked, the element is not parented, and (0,0) is
			// returned, the same value as a placement at the origin.
			return sizeAllocated;
        }
		
        /// <summary>
        /// Map a dimension string to a slot icon tier
        /// </summary>
        private SlotIconTier GetSlotTierFromDimensionString(string dimensions)
        {
            // Only these exact strings match, and the default covers every other input, so NotSet
            // is never returned; any other size, spacing or letter case gives Invalid.
            SlotIconTier returnTier = SlotIconTier.NotSet;
            switch (dimensions)
            {
                case "2x2":
                    returnTier = SlotIconTier.Tier3;
                    break;
                case "3x2":
                    returnTier = SlotIconTier.Tier2;
                    break;
                case "2x4":
                    returnTier = SlotIconTier.Tier1;
                    break;
                default:
                    returnTier = SlotIconTier.Invalid;
                    break;
            }
            return returnTier;
        }
		
		protected virtual void CreateSlotElement(JPSlotTrackPageRecord element)
		{
			// The size has the form "WxH", with width in columns first and height in rows second.
			// A size without an 'x' leaves one part, so indexing strSize[1] throws, and
			// non-numeric parts make Convert.ToInt32 throw.
			string[] strSize = element.size.Split(new char[] {'x'});
			
			int cols	= System.Convert.ToInt32(strSize[0]);
			int rows	= System.Convert.ToInt32(strSize[1]);
			
			SlotIconTier slotIconTier = GetSlotTierFromDimensionString(element.size);
            // Sizes outside the three tiers select no container path.
            string path = string.Empty;
            if (slotIconTier == SlotIconTier.Tier1)
            {
                path = SlotIconTierOneContainer;
            }
            else if (slotIconTier == SlotIconTier.Tier2)
            {
                path = SlotIconTierTwoContainer;
            }
            else if (slotIconTier == SlotIconTier.Tier3)
            {
                path = SlotIconTierThreeContainer;
            }
            GameObject contianer = Client.Assets.CreateInstance<GameObject>(path);
            JPSlotTrackSlotIconController slotIconController = contianer.GetComponent<JPSlotTrackSlotIconController>();
            mySlotIconControllers.Add(slotIconController);
			AddElement( cols , rows , contianer );
            // The controller is recorded and the tile placed even when the game id is missing from
            // the game list; Setup runs only when the id is found.
            JPSlotData currentSlotData;
            if (Client.GameListService.gameListClient.TryGetValue(element.id, out currentSlotData))
            {
                slotIconController.Setup(currentSlotData, slotIconTier, ElementType.Slot);
            }
		}
		
		protected virtual void CreateEmpty(JPSlotTrackPageRecord element)
		{
			string[] strSize = element.size.Split(new char[] {'x'});
			
			int cols	= System.Convert.ToInt32(strSize[0]);
			int rows	= System.Convert.ToInt32(strSize[1]);
			
			AddElement( cols , rows , null );
		}
		
		protected virtual void CreateLevelGroupElement(JPSlotTrackPageRecord element)
		{
			string[] strSize = element.size.Split(new char[] {'x'});
			
			int cols	= System.Convert.ToInt32(strSize[0]);
			int rows	= System.Convert.ToInt32(strSize[1]);
			
			GameObject newGO = Client.Assets.CreateInstance<GameObject>( SlotTrackLevelGroup );
			
			JPSlotTrackLevelGroup controllerTemp = newGO.GetComponent<JPSlotTrackLevelGroup>();
			// The level group gets its back-reference before Create, which then receives the
			// top-left cell from AddElement and the cell size.
			controllerTemp.myPanelController = this;
			
			Vector2 gridAlloc = AddElement( cols , rows , newGO );
			
			
			controllerTemp.Create(element, gridAlloc, cellWidth, cellHeight);
		}
		
		protected virtual void LoadAdElement(JPSlotTrackPageRecord element)
		{
			string[] strSize = element.size.Split(new char[] {'x'});
			
			int cols	= System.Convert.ToInt32(strSize[0]);
			int rows	= System.Convert.ToInt32(strSize[1]);
		}
		
		protected virtual void LoadPromoElement(JPSlotTrackPageRecord element)
		{
			string[] strSize = element.size.Split(new char[] {'x'});
			
			int cols	= System.Convert.ToInt32(strSize[0]);
			int rows	= System.Convert.ToInt32(strSize[1]);
		}


		private void OnEnable()
		{
			if( this.transform.parent != null )
			{
				// Showing or hiding the panel asks the parent's movement controller to refresh its
				// track data; a panel with no parent skips this.
				this.transform.parent.GetComponent<JPSlotTrackContentMovementController>().TriggerTrackContentDataUpdate();
			}
		}


		private void OnDisable()
		{
			if( this.transform.parent != null )
			{
				this.transform.parent.GetComponent<JPSlotTrackContentMovementController>().TriggerTrackContentDataUpdate();
			}
		}
		
		public void Fade( float targetAlpha , float duration )
		{
			// Stopping the earlier fade keeps two coroutines from writing alpha at once.
			if( fadeOverTimerCoroutine != null )
			{
				StopCoroutine( fadeOverTimerCoroutine );
			}

			fadeOverTimerCoroutine = FadeOverTime( targetAlpha , duration );
			StartCoroutine( fadeOverTimerCoroutine );
		}

		private IEnumerator FadeOverTime( float targetAlpha , float duration )
		{

			while( myCanvasGroup.alpha != targetAlpha && duration > 0f ) 
			{
				// Lerping by frame time over remaining time covers the remaining distance evenly.
				// A fade from 0 to 1 over 1 second with 0.1 s frames gives 0.1, then 0.1 + 0.9 ×
				// 0.1/0.9 = 0.2, so the fade is close to linear.
				myCanvasGroup.alpha = Mathf.Lerp( myCanvasGroup.alpha , targetAlpha , Time.deltaTime / duration);
				duration -= Time.deltaTime;


				yield return null;
			}

			// This snaps alpha to the exact target because the loop can end on time with alpha
			// slightly off; a duration of zero or less sets it at once.
			myCanvasGroup.alpha = targetAlpha;

		}

        
    }
}
