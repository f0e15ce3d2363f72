/*
 * Holds one animated layer: a list of per-frame positions and render transforms, plus one thing to
 * draw, which is a single texture, a tile map played through an AnimatingTileMap, or a replacement
 * sprite. A SetAsTexture or SetAsTilemap overload fills the drawable, and AddFrame appends one
 * frame record per timeline frame. On each tick the caller passes the current timeline frame to
 * Update, which can start the tile map animation once, and to Draw, which merges the frame's
 * transform with an optional parent transform and draws the result. Draw writes its working values
 * into the tempTransform and tempPoint fields, so those fields change on every in-range call.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/** PhantomAfterEffectsLayer - A parsed version of a single AfterEffects layer.
	  *                            This is the equivalent of a "PhantomSprite" for
	  *                            an AfterEffects File.
	  */
	public class PhantomAfterEffectsLayer
	{
		//All of the frames for a given layer
		private PhantomArrayList<PhantomAfterEffectsFrameInfo> frames;

		//Draw Data
		private float fDrawWidth;
		private float fDrawHeight;
		private UnityEngine.Texture2D texture2DImage;

		//Drawable Resources
		private PhantomArrayList<PhantomTexture> drawableTextures;
		private PhantomTileMap tileMap;
		private AnimatingTileMap animatingTilemap;

		//Tilemap State
		private bool bIsUsingTilemap;
		/// <summary>
		/// Update sets this when it starts the tile map animation, and while it is true Update will
		/// not start the animation again. ResetHasAnimated or a SetAsTilemap call clears it.
		/// </summary>
		private bool bHasAnimated;

		//Replacement Sprite
		private PhantomSprite pSprite_Replacement;

		/// <summary>
		/// Every in-range Draw call overwrites these working values, and Clone copies their current
		/// contents into the new layer.
		/// </summary>
		private RenderTransform tempTransform;
		private PhantomPoint tempPoint;

		//Constructor
		public PhantomAfterEffectsLayer()
		{
			frames = new PhantomArrayList<PhantomAfterEffectsFrameInfo>();
			drawableTextures = new PhantomArrayList<PhantomTexture>();
			tileMap = null;
			bIsUsingTilemap = false;
			bHasAnimated = false;

            tempTransform = new RenderTransform();
			tempPoint = new PhantomPoint();

			if(pSprite_Replacement != null)
			{
				pSprite_Replacement.nullPointers();
			}

			pSprite_Replacement = null;
		}

		/// <summary>
		/// Assigns every field from the arguments as they are, without copying them. Clone uses it
		/// to hand freshly built copies to a new layer, so any other caller that passes lists
		/// shares them with this layer.
		/// </summary>
		public void SetAfterEffectsDataManually(PhantomArrayList<PhantomAfterEffectsFrameInfo> infoList, float fNewDrawWidth, float fNewDrawHeight, UnityEngine.Texture2D texNewImage, PhantomArrayList<PhantomTexture> texList, PhantomTileMap tileMapNew, AnimatingTileMap animTileMapNew, bool bNewUsingTileMap, bool bNewHasAnimated, RenderTransform transNew, PhantomPoint newPoint)
		{
			frames = infoList;
			fDrawHeight = fNewDrawHeight;
			fDrawWidth = fNewDrawWidth;
			texture2DImage = texNewImage;
			drawableTextures = texList;
			tileMap = tileMapNew;
			animatingTilemap = animTileMapNew;
			bIsUsingTilemap = bNewUsingTileMap;
			bHasAnimated = bNewHasAnimated;
			tempTransform = transNew;
			tempPoint = newPoint;
		}


		//Smoke And Mirrors
		public PhantomAfterEffectsLayer Clone()
		{
			//Create Copies Of Heavy Data Lists
			PhantomArrayList<PhantomAfterEffectsFrameInfo> newInfoList = new PhantomArrayList<PhantomAfterEffectsFrameInfo>();
			// Each frame record is cloned, so changing the copy's frames does not touch this
			// layer's frames.
			for(int iIterator = 0; iIterator < frames.Size(); ++iIterator)
			{
				newInfoList.Add(frames.At(iIterator).Clone());
			}

			//Copy Draw Data
			float fNewDrawHeight = fDrawHeight;
			float fNewDrawWidth = fDrawWidth;
			UnityEngine.Texture2D texNewImage = texture2DImage;

			//Copy Drawable Resources
			PhantomArrayList<PhantomTexture> texList = new PhantomArrayList<PhantomTexture>();
			// The list is new but holds the same PhantomTexture objects, so the original and the
			// clone share their textures.
			for(int iIterator = 0; iIterator < drawableTextures.Size(); ++iIterator)
			{
				texList.Add(drawableTextures.At(iIterator));
			}

			// The static tile map is shared too. Only the animating wrapper is cloned, which gives
			// the copy its own playback state, and a null wrapper on a non-tilemap layer stays
			// null.
			PhantomTileMap tileMapNew = tileMap;
			AnimatingTileMap animTileMapNew = animatingTilemap;
			if(animTileMapNew != null)
			{
				animTileMapNew = animTileMapNew.Clone();
			}

			//Tilemap State
			bool bNewUsingTileMap = bIsUsingTilemap;
			bool bNewHasAnimated = bHasAnimated;

			// The transform and the point get their own instances, so Draw calls on the two layers
			// do not write into the same working objects.
			RenderTransform transNew = new RenderTransform();
			tempTransform.CopyTo(transNew);
			PhantomPoint newPoint = tempPoint.Clone();

			PhantomAfterEffectsLayer newLayer = new PhantomAfterEffectsLayer();
			newLayer.SetAfterEffectsDataManually(newInfoList, fNewDrawWidth, fNewDrawHeight,
				texNewImage, texList, tileMapNew, animTileMapNew, bNewUsingTileMap, bNewHasAnimated, transNew, newPoint);

			return newLayer;
		}


		public bool TextureIsNull()
		{
			return texture2DImage == null;
		}
		
		//SetAsTexture Methods
		public void SetAsTexture(float width, float height, PhantomAssetBundle bundle, string textureName)
		{
			SetAsTexture(width, height, bundle, textureName, "");
		}

		/// <summary>
		/// Strips the extension and then any backslash directories before loading, so art\hero.png
		/// becomes art\hero and then hero. The loaded texture is appended to the list, and the
		/// plain-texture path of Draw uses only entry 0.
		/// </summary>
		public void SetAsTexture(float width, float height, PhantomAssetBundle bundle, string textureName, string resourcePrefix)
		{
			//Set DrawWidth/DrawHeight
			fDrawWidth = width;
			fDrawHeight = height;

			//Extract Texture Name From String
			if(textureName.LastIndexOf('.') != -1)//Remove extension
				textureName = textureName.Remove(textureName.LastIndexOf('.'));
			if(textureName.LastIndexOf("\\") != -1)//Remove directories
				textureName = textureName.Substring(textureName.LastIndexOf("\\") + 1);

            //Load Texture
            texture2DImage = (UnityEngine.Texture2D)bundle.Load(textureName, resourcePrefix);
            drawableTextures.Add(new PhantomTexture(texture2DImage, fDrawWidth, fDrawHeight));
		}

		public void SetAsTexture(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, UnityEngine.Texture2D texture, string extractName, int screenWidth, int screenHeight)
		{
			//Extract Texture Name From String
			if(extractName.LastIndexOf('.') != -1)//Remove extension
				extractName = extractName.Remove(extractName.LastIndexOf('.'));
			if(extractName.LastIndexOf("\\") != -1)//Remove directories
				extractName = extractName.Substring(extractName.LastIndexOf("\\") + 1);


			// The texture is kept only when the PhantomTexture came back holding one; otherwise
			// the list and texture2DImage stay unchanged.
			PhantomTexture drawableTexture = new PhantomTexture(assetBundle, jsonFilePath, jsonDirectory, texture, extractName, screenWidth, screenHeight);
			if(drawableTexture.texture != null)
			{
				texture2DImage = drawableTexture.texture;
				drawableTextures.Add(drawableTexture);
			}
		}

		public void SetAsTexture(PhantomJSONData jsonData, string extractName, int screenWidth, int screenHeight)
		{
			//Extract Texture Name From String
			if(extractName.LastIndexOf('.') != -1)//Remove extension
				extractName = extractName.Remove(extractName.LastIndexOf('.'));
			if(extractName.LastIndexOf("\\") != -1)//Remove directories
				extractName = extractName.Substring(extractName.LastIndexOf("\\") + 1);


			// This overload adds to the list but does not set texture2DImage, so TextureIsNull
			// reflects only the other texture overloads.
			PhantomTexture drawableTexture = new PhantomTexture(jsonData, extractName, screenWidth, screenHeight);
			if(drawableTexture.texture != null)
			{
				drawableTextures.Add(drawableTexture); 
			}
		}

		//SetAsTilemap Methods
		public void SetAsTilemap(PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight, int tileWidth, int tileHeight, float drawWidth, float drawHeight, float textureWidth, float textureHeight, int imageCount, int columns, int rows, int border, int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold)
		{
			SetAsTilemap(bundle, textureName, screenWidth, screenHeight, tileWidth, tileHeight, drawWidth, drawHeight, textureWidth, textureHeight, imageCount, columns, rows, border, startFrame, endFrame, loops, framesPerSecond, bHold, "");
		}

		/// <summary>
		/// Loads imageCount sheets named after the stripped texture name plus a three-digit index,
		/// so walk with imageCount 2 loads walk.000 and walk.001. It builds one tile map over them
		/// and wraps it in an AnimatingTileMap that covers startFrame to endFrame. The tile map is
		/// built from list entries 0 to imageCount-1, and these are the new sheets only when the
		/// list started empty. imageCount must be at least 1, because entry 0 is read.
		/// </summary>
		public void SetAsTilemap(PhantomAssetBundle bundle, string textureName, float screenWidth, float screenHeight, int tileWidth, int tileHeight, float drawWidth, float drawHeight, float textureWidth, float textureHeight, int imageCount, int columns, int rows, int border, int startFrame, int endFrame, bool loops, float framesPerSecond, bool bHold, string resourcePrefix)
		{
			//Extract Texture Name From String
			string origTexName = textureName;

			bIsUsingTilemap = true;//Flag as tilemap animating
			bHasAnimated = false;//Reset Animation
			
			fDrawWidth = drawWidth;//Set drawing width
			fDrawHeight = drawHeight;//Set drawing height
			
			//Load Each Image Given The Textures Filename Pattern
			for(int iIterator = 0; iIterator < imageCount; ++iIterator)
			{
				//Set SourceImage & Source Image Width/Height
				textureName = origTexName;
				if(textureName.LastIndexOf('.') != -1)//Remove extension
					textureName = textureName.Remove(textureName.LastIndexOf('.'));
				if(textureName.LastIndexOf("\\") != -1)//Remove directories
					textureName = textureName.Substring(textureName.LastIndexOf("\\") + 1);
	
 			    // D3 pads the index to three digits, so iteration 7 loads name.007 and iteration
 			    // 12 loads name.012.
 			    UnityEngine.Texture2D newTexture2D = (UnityEngine.Texture2D)bundle.Load(textureName + "." + iIterator.ToString("D3"), resourcePrefix);

				// The size is passed as a fraction of the screen, so a 512-pixel-wide sheet on a
				// 1024-wide screen gives 0.5.
				drawableTextures.Add(new PhantomTexture(newTexture2D, textureWidth / screenWidth, textureHeight / screenHeight));
			}
			
			//Set Tilemap To First Drawable Texture
			tileMap = new PhantomTileMap(drawableTextures[0], fDrawWidth, fDrawHeight, tileWidth, tileHeight, columns, rows, border, textureWidth, textureHeight);
			// The first sheet seeded the tile map above; this loop adds the remaining imageCount -
			// 1 sheets in load order, starting at index 1.
			int numToLoad = imageCount - 1;
			int i = 1;
			while(numToLoad > 0)
			{
				tileMap.AddTexture(drawableTextures[i], columns, rows, textureWidth, textureHeight);
				numToLoad--;
				i++;
			}
			
			if(bHold)
			{
				animatingTilemap = new AnimatingTileMap(tileMap, startFrame, endFrame, framesPerSecond, loops, 0.0f, endFrame, startFrame);
			}
			else
			{
				animatingTilemap = new AnimatingTileMap(tileMap, startFrame, endFrame, framesPerSecond, loops);
			}
		}

		public void SetAsTilemap(PhantomAssetBundle assetBundle, string[] jsonFileArray, string jsonDirectory, UnityEngine.Texture2D[] textureArray, string framePattern, int screenWidth, int screenHeight, float drawWidth, float drawHeight, bool loops, float framesPerSecond, bool bHold)
		{
			//Extract Texture Name From String
			if(framePattern.LastIndexOf('.') != -1)//Remove extension
				framePattern = framePattern.Remove(framePattern.LastIndexOf('.'));
			if(framePattern.LastIndexOf("\\") != -1)//Remove directories
				framePattern = framePattern.Substring(framePattern.LastIndexOf("\\") + 1);

			bIsUsingTilemap = true;//Flag as tilemap animating
			bHasAnimated = false;//Reset Animation

			// Here the tile map builds its own frames from the JSON files and textures, and
			// playback below covers all of its frames, from 0 to GetNumFrames() - 1.
			tileMap = new PhantomTileMap(assetBundle, jsonFileArray, jsonDirectory, textureArray, framePattern, screenWidth, screenHeight);
			// Scales to the requested draw size, so asking for a width of 200 when the map reports
			// 100 gives a factor of 2.
			tileMap.ScaleIrregularTextures(drawWidth / tileMap.GetDrawWidth(), drawHeight / tileMap.GetDrawHeight());

			if(bHold)
			{
				animatingTilemap = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops, 0.0f, tileMap.GetNumFrames() - 1, 0);
			}
			else
			{
				animatingTilemap = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops);
			}
		}

		public void SetAsTilemap(PhantomJSONData jsonData, string framePattern, int screenWidth, int screenHeight, float drawWidth, float drawHeight, bool loops, float framesPerSecond, bool bHold)
		{
			//Extract Texture Name From String
			if(framePattern.LastIndexOf('.') != -1)//Remove extension
				framePattern = framePattern.Remove(framePattern.LastIndexOf('.'));
			if(framePattern.LastIndexOf("\\") != -1)//Remove directories
				framePattern = framePattern.Substring(framePattern.LastIndexOf("\\") + 1);

			bIsUsingTilemap = true;//Flag as tilemap animating
			bHasAnimated = false;//Reset Animation

			// Same as the overload above, except that the frames come from JSON data that is
			// already parsed.
			tileMap = new PhantomTileMap(jsonData, framePattern, screenWidth, screenHeight);
			tileMap.ScaleIrregularTextures(drawWidth / tileMap.GetDrawWidth(), drawHeight / tileMap.GetDrawHeight());

			if(bHold)
			{
				animatingTilemap = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops, 0.0f, tileMap.GetNumFrames() - 1, 0);
			}
			else
			{
				animatingTilemap = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, framesPerSecond, loops);
			}
		}

		//AddFrame - Adds A Frame To The List Of Frames
		public void AddFrame(PhantomPoint screenPos, RenderTransform transform)
		{
			// Frames are appended, so a frame's list index is the frame number that Update and
			// Draw take.
			frames.Add(new PhantomAfterEffectsFrameInfo(screenPos, transform));
		}

		public int GetFrameCount()
		{
			return frames.Count;
		}

		public bool IsATilemap()
		{
			return bIsUsingTilemap;
		}

		/// <summary>
		/// Only tile map layers are affected; clearing the flag lets a later Update on an animating
		/// frame start the animation again.
		/// </summary>
		public void ResetHasAnimated()
		{
			if(bIsUsingTilemap)
			{
				bHasAnimated = false;
			}
		}

		/// <summary>
		/// Non-tilemap layers never create an AnimatingTileMap, so animatingTilemap stays null for
		/// them and the flag check keeps this call from using it.
		/// </summary>
		public void FlipPlayback()
		{
			if(bIsUsingTilemap)
			{
				animatingTilemap.FlipPlayback();
			}
		}
		//Update - calls update on drawables
		public void Update(int currentFrame)
		{
			// On tile map layers currentFrame must be a valid frame index, because
			// frames[currentFrame] is read without a range check.
			if(bIsUsingTilemap)
			{
				// The animation starts only when it is idle, has not started since the last reset,
				// and the timeline frame asks for it. animatingTilemap.Update then runs on every
				// tick either way.
				if(!animatingTilemap.IsAnimating() 
					&& !bHasAnimated 
					&& frames[currentFrame].ShouldBeAnimating())
				{
					bHasAnimated = true;
					animatingTilemap.StartAnimating();
				}
				
				animatingTilemap.Update();
			}
		}

		//Draw - Draws a single frame of this animation
		public void Draw(float xOffset, float yOffset, int frame, PhantomPoint centerPoint, RenderTransform transform)
		{
			// A frame outside 0 to Count-1 draws nothing, and so does every frame when no frames
			// were added.
			if(frame >= 0 && frame < frames.Count)
			{
				frames[frame].GetTransform().CopyTo(tempTransform);
				tempPoint = frames[frame].GetPosition();

				// With a parent transform, the frame position is taken relative to centerPoint,
				// then scaled, mirrored and rotated, then moved back. For example, position (110,
				// 50), center (100, 50), globalScale 2, xScale 1 and horizFlip give (10, 0), then
				// (20, 0), then (-20, 0), and finally (80, 50) before the offsets.
				if(transform != null)
				{
					tempPoint.x -= centerPoint.x;
					tempPoint.y -= centerPoint.y;

					tempTransform.color.r *= transform.color.r;
					tempTransform.color.g *= transform.color.g;
					tempTransform.color.b *= transform.color.b;
					tempTransform.color.a *= transform.color.a;

					tempTransform.globalScale *= transform.globalScale;
					tempTransform.xScale *= transform.xScale;
					tempTransform.yScale *= transform.yScale;

					// Rotations add, scales and colour channels multiply, and flips combine by
					// XOR, so two flips cancel out.
					tempTransform.rotate += transform.rotate;

					tempPoint.x *= transform.globalScale * transform.xScale;
					tempPoint.y *= transform.globalScale * transform.yScale;

					tempTransform.horizFlip ^= transform.horizFlip;
					tempTransform.vertFlip ^= transform.vertFlip;

					if(transform.horizFlip)
					{
						tempPoint.x *= -1;
					}

					if(transform.vertFlip)
					{
						tempPoint.y *= -1;
					}

					// The parent rotation is in degrees and is converted to radians with pi/180,
					// so 90 becomes about 1.5708. The renderer's aspect ratio is passed along with
					// it.
					tempPoint = tempPoint.RotateAroundPointWithAspectRatio(new PhantomPoint(0.0f, 0.0f), transform.rotate * 0.017453292f, DrawUtils.GetAspectRatio());

					tempPoint.x += centerPoint.x;
					tempPoint.y += centerPoint.y;
				}

				// The offsets are added last, outside the parent transform, so they are neither
				// scaled nor rotated.
				tempPoint.x += xOffset;
				tempPoint.y += yOffset;

				// A replacement sprite takes priority over the layer's own drawable; it receives
				// the combined transform and position, and is updated and drawn here.
				if(pSprite_Replacement != null)
				{
					pSprite_Replacement.SetModifierRenderTransform(tempTransform);
					pSprite_Replacement.SetMidPosition(tempPoint);
					pSprite_Replacement.Update();
					pSprite_Replacement.Draw();
				}
				else if(bIsUsingTilemap)
				{
					animatingTilemap.DrawMid(tempPoint.x, tempPoint.y, animatingTilemap.GetCurrentFrame(), new PhantomRect(), tempTransform);
				}
				else
				{
					// This path draws only the first texture, so a SetAsTexture call must have
					// added at least one.
					drawableTextures[0].DrawMid(tempPoint, tempTransform);
				}
			}
		}

		//SetReplacementSprite - Overrides the texture that will be drawn with
		//                      another sprite (sans draw-logic)
		public void SetReplacementSprite(PhantomSprite pSprite)
		{
			// Passing null returns drawing to the layer's own texture or tile map.
			pSprite_Replacement = pSprite;
		}

	};//End Class PhantomAfterEffectsLayer
}//End Namespace RENNOTIA.Foundation
