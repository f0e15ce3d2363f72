/*
 * Loads an After Effects composition exported as XML into an ordered list of layers, then plays
 * and draws them together as one animation. Each layer is either a single texture or a tilemap and
 * carries its own per-frame position and transform. Frame timing comes from the AnimatingTileMap
 * base: Update advances the base frame and then hands that frame number to every layer. Draw can
 * narrow the current clip rect to the composition's own rect, draws all layers in list order, and
 * then restores the clip. The three LoadFromFile overloads parse the same elements in document
 * order and differ only in where layer images come from. Each overload ends by setting the
 * playback range from the first layer's frame count.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Frame counting, fps, looping and pause state live in the AnimatingTileMap base fields. This
	/// class adds only the layers, the clip rect, the composition size and the loaders.
	/// </summary>
	public class AnimatingAEComposition : AnimatingTileMap
	{
		/// <summary>
		/// Layers are updated and drawn in list order, so later layers draw after earlier ones. A
		/// layer's index is its replacement ID in ReplaceLayerWithPhantomSprite, and layer 0 sets
		/// the playback length after loading.
		/// </summary>
		private PhantomArrayList<PhantomAfterEffectsLayer> layers;
		
		// Clipping Rect Specifics
		private bool			bIsUsingClipRect;
		private bool			bClipRectIsRelative;	// Whether or not the ClipRect should move with the AEComp
		private PhantomRect		clipRect;				// The absolute cliprect
		private PhantomRect		relativeClipRect;		// The relative cliprect

		// The width of the AE Composition that the whole thing was built with.
		private float fScreenWidth;
		/// <summary>
		/// Both sizes come from the Composition element in pixels. The loaders divide layer,
		/// tilemap and clip sizes by them to get fractions of the composition; for example, a 480
		/// px wide layer in a 1920 px composition becomes 0.25.
		/// </summary>
		private float fScreenHeight;
		
		// The Center point of the AEComp. Determines where the AEComp will rotate and that kind of thing around if it's listed as the layer transform (like if you want to selectively drop that center point).
		private PhantomPoint centerPoint;
		
		/// <summary>
		/// The clip rects stay unset until a loader, CreateRelativeClipRect or
		/// SetAllAECompDataManually assigns them.
		/// </summary>
		public AnimatingAEComposition()
		{
			this.layers		= new PhantomArrayList<PhantomAfterEffectsLayer>();
			this.centerPoint = new PhantomPoint(0.5f, 0.5f);
		}

		/// <summary>
		/// Every argument is stored by assignment, so the caller's list and rects become this
		/// object's own. Clone passes freshly cloned objects so that the copy and the source share
		/// none of them. No base playback field is touched here.
		/// </summary>
		public void SetAllAECompDataManually(PhantomArrayList<PhantomAfterEffectsLayer> newLayers, bool bNewUsingClip, bool bNewRelativeClip, PhantomRect pRect_NewClip, PhantomRect pRect_NewRelativeClip, float fNewScreenWidth, float fNewScreenHeight, PhantomPoint pPoint_NewCenter)
		{
			this.layers						= newLayers;
			this.bIsUsingClipRect			= bNewUsingClip;
			this.bClipRectIsRelative		= bNewRelativeClip;
			this.clipRect					= pRect_NewClip;
			this.relativeClipRect			= pRect_NewRelativeClip;
			this.fScreenWidth				= fNewScreenWidth;
			this.fScreenHeight				= fNewScreenHeight;
			this.centerPoint				= pPoint_NewCenter;
		}
		/// <summary>
		/// Layers, both clip rects and the centre point are cloned. The base tilemap fields are
		/// assigned as they stand, with no Clone call. Playback state such as currentFrame,
		/// isAnimating and the pause fields carries over, so the copy resumes at the same point as
		/// the source.
		/// </summary>
		public override AnimatingTileMap Clone()
		{
			int iCounter;
			
			AnimatingAEComposition newMap = new AnimatingAEComposition();
			
			// Clone All AEComposition Data
			PhantomArrayList<PhantomAfterEffectsLayer>	newLayers					= new PhantomArrayList<PhantomAfterEffectsLayer>();
			for(iCounter = 0; iCounter < this.layers.Size(); iCounter++)
			{
				newLayers.Add(layers.At(iCounter).Clone());
			}
			
			bool			bNewUsingClip		= this.bIsUsingClipRect;
			bool			bNewRelativeClip	= this.bClipRectIsRelative;
			// Both rects are cloned unconditionally, so they must already be set even when
			// clipping is off.
			PhantomRect		newClipRect			= this.clipRect.Clone();
			PhantomRect		newRelativeClip		= this.relativeClipRect.Clone();
			
			float			fNewScreenWidth		= this.fScreenWidth;
			float			fNewScreenHeight	= this.fScreenHeight;
			PhantomPoint	newCenterPoint		= this.centerPoint.Clone();
			
			newMap.SetAllAECompDataManually(newLayers, bNewUsingClip, bNewRelativeClip, newClipRect, newRelativeClip, fNewScreenWidth, fNewScreenHeight, newCenterPoint);
			
			// Clone All TileMap Data
			newMap.staticFrame				= this.staticFrame;
			newMap.startFrame				= this.startFrame;
			newMap.endFrame					= this.endFrame;
			newMap.holdFrame				= this.holdFrame;
			newMap.loopBackToFrame			= this.loopBackToFrame;
	        newMap.bLoops					= this.bLoops;
			newMap.pingPong					= this.pingPong;
			newMap.fps						= this.fps;
			newMap.staticSymbolTileMap		= this.staticSymbolTileMap;
			newMap.animationTileMap			= this.animationTileMap;
			newMap.isAnimating				= this.isAnimating;
			newMap.lastUpdateTime			= this.lastUpdateTime;
			newMap.loopDelay				= this.loopDelay;
			newMap.currentFrame				= this.currentFrame;
			newMap.bPaused					= this.bPaused;
			newMap.pausedStartTime			= this.pausedStartTime;
			newMap.bIsAnimatingForward		= this.bIsAnimatingForward;

			return newMap;
		}

		/// <summary>
		/// This switches only between relative and absolute mode. It does not turn clipping on, and
		/// relative mode reads relativeClipRect, which must already be set.
		/// </summary>
		public void SetRelativeClipRect(bool newValue)
		{
			bClipRectIsRelative = newValue;	
		}

		/// <summary>
		/// Draw later reads only this rect's w and h; its x and y are replaced by the draw point.
		/// Both clipping and relative mode are switched on together.
		/// </summary>
		public void CreateRelativeClipRect(PhantomRect rect)
		{
			relativeClipRect = rect;
			bClipRectIsRelative = true;
			bIsUsingClipRect = true;
		}

        /// <summary>
        /// Start the animation from the first frame
        /// </summary>
        public override void StartAnimating()
        {
			// Each layer is reset before the base frame is chosen, so a restart begins every layer
			// from the same state.
			for(int iCounter = 0; iCounter < layers.Count; iCounter++)
			{
				layers[iCounter].ResetHasAnimated();	
			}
			
            isAnimating = true;
            lastUpdateTime = PhantomUtil.PhantomGetTimeMS();
    		
			// When playback is reversed, the animation starts at the end frame. So calling
			// FlipPlayback before StartAnimating makes the animation run backwards from the last
			// frame.
			if(bIsAnimatingForward)
			{
                currentFrame = GetStartFrame();
			}
			else
			{
                currentFrame = GetEndFrame();
			}
        }

        /// <summary>
        /// Update the current frame of the animation (call every loop before draw)
        /// </summary>
        public override void Update()
        {
            // The base update runs first, so GetCurrentFrame in the loop below returns the frame
            // it has just produced rather than the previous one.
            base.Update();
		
			for(int iCounter = 0; iCounter < this.layers.Size(); iCounter++)
			{
				this.layers.At(iCounter).Update(  this.GetCurrentFrame()  );
			}
		}


		/// <summary>
		/// The composition always draws at its own current frame, through Draw, using only the
		/// centre and transform passed in.
		/// </summary>
		public override void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform)
        {
			this.Draw(xMid, yMid, transform);
		}

		/// <summary>
		/// With 0.5, 0.5 the shift in the full Draw brings the offset to 0, 0, so the composition
		/// draws at its neutral position.
		/// </summary>
		public void Draw()
		{
			this.Draw(0.5f, 0.5f, null);
		}
		public void Draw(RenderTransform transform)
		{
			this.Draw(0.5f, 0.5f, transform);	
		}
		public void Draw(float xMid, float yMid, RenderTransform transform)
		{
			int iCounter;
			
			
			// The current clip is kept so that it can be restored after the layers draw.
			PhantomRect originalClipRect = DrawUtils.GetClipRect();
			if(bIsUsingClipRect)
			{
				PhantomArrayList<PhantomRect>	arrayRectsToMerge	= new PhantomArrayList<PhantomRect>();
				
				// Because the existing clip is one of the merged rects, the combined rect lies
				// within it and can only narrow what is already clipped.
				arrayRectsToMerge.Add( originalClipRect );
				if(bClipRectIsRelative)
				{
					// The relative rect's own x and y are never read here, only its size. It is
					// centred on xMid/yMid and scaled by the transform, if any. For example, w 0.2
					// with globalScale 2 and xScale 1.5 gives a rect 0.6 wide around the draw point.
					PhantomRect					relativeClipRect_Formatted	= PhantomUtil.CreateRectFromCenterCoord(xMid, yMid, relativeClipRect.w * (transform != null ? transform.globalScale * transform.xScale : 1f), relativeClipRect.h * (transform != null ? transform.globalScale * transform.yScale : 1f));
					
					arrayRectsToMerge.Add( relativeClipRect_Formatted );
				}
				else
				{
					// The absolute rect is in composition fractions from the loader and does not
					// follow xMid and yMid.
					arrayRectsToMerge.Add( this.clipRect );
				}
				// The common area of the existing clip and the composition rect becomes the active
				// clip only while this composition draws.
				PhantomRect 				combinedClipRect			= PhantomUtil.GetCommonAreaOfMultipleRectangles(arrayRectsToMerge);
				
				DrawUtils.SetClipRect(combinedClipRect);
			}

			// Modify our location to appear center screen in Unity 3D
			xMid -= 0.5f;
			yMid -= 0.5f;

			// Every layer gets the same shifted point, frame, centre point and transform, so they
			// move and scale as one group.
			for(iCounter = 0; iCounter < this.layers.Size(); iCounter++)
			{
				this.layers.At(iCounter).Draw(xMid, yMid, GetCurrentFrame(), centerPoint, transform);
			}
			
			if(bIsUsingClipRect)
			{
				// Restoring the saved clip keeps this composition's clipping from affecting
				// anything drawn afterwards.
				DrawUtils.SetClipRect(originalClipRect);
			}
		}

		/// <summary>
		/// The base direction flips first, and then every layer flips so that layers and the
		/// composition stay in step.
		/// </summary>
		public override void FlipPlayback()
		{
			base.FlipPlayback();
			
			for(int iCounter = 0; iCounter < layers.Count; iCounter++)
			{
				layers[iCounter].FlipPlayback();	
			}
		}
		/// <summary>
		/// An empty prefix is passed on to the asset bundle lookup.
		/// </summary>
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath)
		{
			this.LoadFromFile(assetBundle, filePath, string.Empty);
		}

		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath, string resourcePrefix)
		{
			// If the asset is not found, nothing is parsed. The playback range is still reset
			// below if earlier loads left layers behind.
			TextAsset textAsset = (TextAsset)assetBundle.Load(filePath, typeof(TextAsset), resourcePrefix);
			if(textAsset != null)
			{
				MemoryStream stream = new MemoryStream(textAsset.bytes);
				XmlReader reader = XmlReader.Create(stream);
				
				// Read visits every node in turn, and only start elements with the five names
				// below are acted on. Nesting is not checked; each element is handled where it
				// appears in the stream. Layers are appended to the existing list, so loading
				// twice accumulates them.
				while(reader.Read())
				{
					if(reader.NodeType == XmlNodeType.Element && reader.Name == "Composition")
					{
						if(reader.HasAttributes)
						{
							// Parsing with the invariant culture always reads a value like 29.97
							// with a dot as the decimal separator. A missing attribute reaches
							// Convert as null and yields 0. The Composition element must come
							// before any element that divides by these sizes.
							fScreenWidth = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture );
							fScreenHeight = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture );
							fps = (float)Convert.ToDouble( reader.GetAttribute("fps"), CultureInfo.InvariantCulture );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Layer")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							// Layer sizes are stored as fractions of the composition; for example,
							// width 480 and height 270 in a 1920 by 1080 composition give 0.25 by
							// 0.25.
							layers.Last().SetAsTexture(
								(float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture)/fScreenWidth, 
								(float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture)/fScreenHeight,
								assetBundle, reader.GetAttribute("name"), resourcePrefix);
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Frame")
					{
						if(reader.HasAttributes)
						{
							// Frame positions are passed on exactly as read; they are not divided
							// by the composition size here.
							PhantomPoint point = new PhantomPoint(
								(float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture),
								(float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture) );

							RenderTransform renderTransform = new RenderTransform();
							renderTransform.xScale = (float)Convert.ToDouble( reader.GetAttribute("xScale"), CultureInfo.InvariantCulture );
							renderTransform.yScale = (float)Convert.ToDouble( reader.GetAttribute("yScale"), CultureInfo.InvariantCulture );
							renderTransform.rotate = (float)Convert.ToDouble( reader.GetAttribute("rotation"), CultureInfo.InvariantCulture );
							// Opacity goes into the alpha channel of the transform's colour.
							renderTransform.color.a = (float)Convert.ToDouble( reader.GetAttribute("opacity"), CultureInfo.InvariantCulture ); 
							
							// Horiz Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.xScale < 0)
							{
								// For example, an xScale of -1.5 becomes 1.5 with horizFlip set,
								// so the draw code never sees a negative scale.
								renderTransform.xScale = Mathf.Abs(renderTransform.xScale);
								renderTransform.horizFlip = true;
							}
							
							// Vert Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.yScale < 0)
							{
								renderTransform.yScale = Mathf.Abs(renderTransform.yScale);
								renderTransform.vertFlip = true;
							}
							
							
							// Each frame is appended to whichever layer was added last, from
							// either a Layer or a Tilemap element. So frames must follow their
							// layer in the file.
							layers.Last().AddFrame( point, renderTransform );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Tilemap")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							
							string name = reader.GetAttribute("name");
							int tileWidth = Convert.ToInt32( reader.GetAttribute("tileWidth") );
							int tileHeight = Convert.ToInt32( reader.GetAttribute("tileHeight") );
							// Draw sizes are converted to composition fractions, while the texture
							// sizes below stay in pixels.
							float drawWidth = (float)Convert.ToDouble( reader.GetAttribute("drawWidth"), CultureInfo.InvariantCulture)/fScreenWidth;
							float drawHeight = (float)Convert.ToDouble( reader.GetAttribute("drawHeight"), CultureInfo.InvariantCulture)/fScreenHeight;
							float textureWidth = (float)Convert.ToDouble( reader.GetAttribute("textureWidth"), CultureInfo.InvariantCulture );
							float textureHeight = (float)Convert.ToDouble( reader.GetAttribute("textureHeight"), CultureInfo.InvariantCulture );
							int imageCount = Convert.ToInt32( reader.GetAttribute("imageCount") );
							int columns = Convert.ToInt32( reader.GetAttribute("columns") );
							int rows = Convert.ToInt32( reader.GetAttribute("rows") );
							int border = Convert.ToInt32( reader.GetAttribute("border") );
							int startFrame = Convert.ToInt32( reader.GetAttribute("startFrame") );
							int endFrame = Convert.ToInt32( reader.GetAttribute("endFrame") );
							// Convert.ToBoolean accepts "true" or "false" in any letter case and
							// returns false for a missing attribute.
							bool loops = Convert.ToBoolean( reader.GetAttribute("loops") );
							bool hold = Convert.ToBoolean( reader.GetAttribute("hold") );
							
							// The fps passed here is whatever the Composition element set earlier,
							// so a tilemap appearing before it receives the previous fps value.
							layers.Last().SetAsTilemap(assetBundle, name, fScreenWidth, fScreenHeight, tileWidth, tileHeight, drawWidth, drawHeight, textureWidth, textureHeight, imageCount, columns, rows, border, startFrame, endFrame, loops, fps, hold, resourcePrefix);
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "ClipRect")
					{
						if(reader.HasAttributes)
						{
							// A ClipRect turns clipping on in absolute mode; relative mode is only
							// chosen by SetRelativeClipRect or CreateRelativeClipRect.
							bIsUsingClipRect = true;

							float w = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float h = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							float x = (float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture);
							float y = (float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture);
							
							// Convert our rect to local coords (where AE is using absolute coords).
							w /= fScreenWidth;
							h /= fScreenHeight;
							// xPos and yPos are treated as the centre and shifted by half the
							// scaled size; they are not divided themselves. For example, width 960
							// in a 1920 composition gives w 0.5, and xPos 0.5 becomes x 0.25.
							x -= (w / 2);
							y -= (h / 2);
							
							clipRect = new PhantomRect(x, y, w, h);
							// The relative rect starts as a copy of the absolute values, so
							// switching to relative mode later keeps the same width and height.
							relativeClipRect = new PhantomRect(x, y, w, h);
						}
					}
				}
			}
			
			if(layers.Count > 0)
			{
				// The range runs from frame 0 to the first layer's last frame, so a first layer
				// with 30 frames gives 0 to 29. Other layers' frame counts do not affect the
				// range.
				SetPlaybackInfo(0, layers[0].GetFrameCount() - 1, fps, false, 0f, 0, 0);
			}
		}



		/// <summary>
		/// This overload finds layer images by name across parallel atlas arrays, where
		/// jsonFileArray[i] pairs with textureArray[i]. textureArray must be at least as long as
		/// jsonFileArray. screenWidth and screenHeight are passed straight to the layers.
		/// </summary>
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath, string resourcePrefix, string[] jsonFileArray, string jsonDirectory, Texture2D[] textureArray, int screenWidth, int screenHeight)
		{
			TextAsset textAsset = (TextAsset)assetBundle.Load(filePath, typeof(TextAsset), resourcePrefix);
			
			if(textAsset != null)
			{
				MemoryStream stream = new MemoryStream(textAsset.bytes);
				XmlReader reader = XmlReader.Create(stream);
				
				while(reader.Read())
				{
					if(reader.NodeType == XmlNodeType.Element && reader.Name == "Composition")
					{
						if(reader.HasAttributes)
						{
							fScreenWidth = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture );
							fScreenHeight = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture );
							fps = (float)Convert.ToDouble( reader.GetAttribute("fps"), CultureInfo.InvariantCulture );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Layer")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							
							string name = reader.GetAttribute("name");
							
							// Atlases are tried in array order, so when a name appears in several
							// atlases the earliest one wins. If none of them yields a texture, the
							// layer is kept with no texture.
							for(int iCounter = 0; iCounter < jsonFileArray.Length; iCounter++)
							{
								layers.Last().SetAsTexture(assetBundle, jsonFileArray[iCounter], jsonDirectory, textureArray[iCounter], name, screenWidth, screenHeight);		

								if( !layers.Last().TextureIsNull() ) // If we found it break out.
									break;
							}
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Frame")
					{
						if(reader.HasAttributes)
						{
							PhantomPoint point = new PhantomPoint(
								(float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture),
								(float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture) );

							RenderTransform renderTransform = new RenderTransform();
							renderTransform.xScale = (float)Convert.ToDouble( reader.GetAttribute("xScale"), CultureInfo.InvariantCulture );
							renderTransform.yScale = (float)Convert.ToDouble( reader.GetAttribute("yScale"), CultureInfo.InvariantCulture );
							renderTransform.rotate = (float)Convert.ToDouble( reader.GetAttribute("rotation"), CultureInfo.InvariantCulture );
							renderTransform.color.a = (float)Convert.ToDouble( reader.GetAttribute("opacity"), CultureInfo.InvariantCulture ); 
							
							// Horiz Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.xScale < 0)
							{
								renderTransform.xScale = Mathf.Abs(renderTransform.xScale);
								renderTransform.horizFlip = true;
							}
							
							// Vert Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.yScale < 0)
							{
								renderTransform.yScale = Mathf.Abs(renderTransform.yScale);
								renderTransform.vertFlip = true;
							}
							
							
							layers.Last().AddFrame( point, renderTransform );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Tilemap")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							
							string name = reader.GetAttribute("name");
							
							float drawWidth = (float)Convert.ToDouble( reader.GetAttribute("drawWidth"), CultureInfo.InvariantCulture)/fScreenWidth;
							float drawHeight = (float)Convert.ToDouble( reader.GetAttribute("drawHeight"), CultureInfo.InvariantCulture)/fScreenHeight;
							bool loops = Convert.ToBoolean( reader.GetAttribute("loops") );
							bool hold = Convert.ToBoolean( reader.GetAttribute("hold") );
							
							// Tile geometry comes from the atlas data rather than from XML. Only
							// drawWidth, drawHeight, loops and hold are read from this element.
							layers.Last().SetAsTilemap(assetBundle, jsonFileArray, jsonDirectory, textureArray, name, screenWidth, screenHeight, drawWidth, drawHeight, loops, fps, hold);
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "ClipRect")
					{
						if(reader.HasAttributes)
						{
							bIsUsingClipRect = true;

							float w = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float h = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							float x = (float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture);
							float y = (float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture);
							
							// Convert our rect to local coords (where AE is using absolute coords).
							w /= fScreenWidth;
							h /= fScreenHeight;
							x -= (w / 2);
							y -= (h / 2);
							
							clipRect = new PhantomRect(x, y, w, h);
							relativeClipRect = new PhantomRect(x, y, w, h);
						}
					}
				}
			}
			
			if(layers.Count > 0)
			{
				SetPlaybackInfo(0, layers[0].GetFrameCount() - 1, fps, false, 0f, 0, 0);
			}
		}



		/// <summary>
		/// This overload resolves every layer and tilemap by name against one PhantomJSONData
		/// source, instead of searching several atlases.
		/// </summary>
		public void LoadFromFile(PhantomAssetBundle assetBundle, string filePath, string resourcePrefix, PhantomJSONData jsonData, int screenWidth, int screenHeight)
		{
			TextAsset textAsset = (TextAsset)assetBundle.Load(filePath, typeof(TextAsset), resourcePrefix);

			
			if(textAsset != null)
			{
				MemoryStream stream = new MemoryStream(textAsset.bytes);
				XmlReader reader = XmlReader.Create(stream);
				
				while(reader.Read())
				{
					if(reader.NodeType == XmlNodeType.Element && reader.Name == "Composition")
					{
						if(reader.HasAttributes)
						{
							fScreenWidth = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture );
							fScreenHeight = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture );
							fps = (float)Convert.ToDouble( reader.GetAttribute("fps"), CultureInfo.InvariantCulture );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Layer")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							
							string name = reader.GetAttribute("name");
							
							// No size is read from the Layer element; the layer takes its size
							// from the JSON data and the screen size.
							layers.Last().SetAsTexture(jsonData, name, screenWidth, screenHeight);
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Frame")
					{
						if(reader.HasAttributes)
						{
							PhantomPoint point = new PhantomPoint(
								(float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture),
								(float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture) );

							RenderTransform renderTransform = new RenderTransform();
							renderTransform.xScale = (float)Convert.ToDouble( reader.GetAttribute("xScale"), CultureInfo.InvariantCulture );
							renderTransform.yScale = (float)Convert.ToDouble( reader.GetAttribute("yScale"), CultureInfo.InvariantCulture );
							renderTransform.rotate = (float)Convert.ToDouble( reader.GetAttribute("rotation"), CultureInfo.InvariantCulture );
							renderTransform.color.a = (float)Convert.ToDouble( reader.GetAttribute("opacity"), CultureInfo.InvariantCulture ); 
							
							// Horiz Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.xScale < 0)
							{
								renderTransform.xScale = Mathf.Abs(renderTransform.xScale);
								renderTransform.horizFlip = true;
							}
							
							// Vert Flip if our scale is less than 0 (these values are directly from After Effects)
							if(renderTransform.yScale < 0)
							{
								renderTransform.yScale = Mathf.Abs(renderTransform.yScale);
								renderTransform.vertFlip = true;
							}
							
							
							layers.Last().AddFrame( point, renderTransform );
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "Tilemap")
					{
						if(reader.HasAttributes)
						{
							layers.Add( new PhantomAfterEffectsLayer() );
							
							string name = reader.GetAttribute("name");
							
							float drawWidth = (float)Convert.ToDouble( reader.GetAttribute("drawWidth"), CultureInfo.InvariantCulture)/fScreenWidth;
							float drawHeight = (float)Convert.ToDouble( reader.GetAttribute("drawHeight"), CultureInfo.InvariantCulture)/fScreenHeight;
							bool loops = Convert.ToBoolean( reader.GetAttribute("loops") );
							bool hold = Convert.ToBoolean( reader.GetAttribute("hold") );

							// As in the array overload, drawWidth and drawHeight are composition
							// fractions while the rest of the tile geometry comes from jsonData.
							layers.Last().SetAsTilemap(jsonData, name, screenWidth, screenHeight, drawWidth, drawHeight, loops, fps, hold);
						}
					}
					else if(reader.NodeType == XmlNodeType.Element && reader.Name == "ClipRect")
					{
						if(reader.HasAttributes)
						{
							bIsUsingClipRect = true;

							float w = (float)Convert.ToDouble( reader.GetAttribute("width"), CultureInfo.InvariantCulture);
							float h = (float)Convert.ToDouble( reader.GetAttribute("height"), CultureInfo.InvariantCulture);
							float x = (float)Convert.ToDouble( reader.GetAttribute("xPos"), CultureInfo.InvariantCulture);
							float y = (float)Convert.ToDouble( reader.GetAttribute("yPos"), CultureInfo.InvariantCulture);
							
							// Convert our rect to local coords (where AE is using absolute coords).
							w /= fScreenWidth;
							h /= fScreenHeight;
							x -= (w / 2);
							y -= (h / 2);
							
							clipRect = new PhantomRect(x, y, w, h);
							relativeClipRect = new PhantomRect(x, y, w, h);
						}
					}
				}
			}
			
			if(layers.Count > 0)
			{
				SetPlaybackInfo(0, layers[0].GetFrameCount() - 1, fps, false, 0f, 0, 0);
			}
		}

		/// <summary>
		/// The ID is the layer's index in load order, and Layer and Tilemap elements both count
		/// toward it. An out-of-range ID only logs an error, and no layer changes.
		/// </summary>
		public void ReplaceLayerWithPhantomSprite(int iReplacementID, PhantomSprite pSprite_Replacement)
		{
			if(iReplacementID > -1 && iReplacementID < layers.Size())
			{
				layers.At(iReplacementID).SetReplacementSprite(pSprite_Replacement);
			}
			else
			{
				Debug.LogError("=== AEComp Layer Replacement Error: " + iReplacementID + " is not a valid Replacement ID. ===");
			}
		}
	}
}
