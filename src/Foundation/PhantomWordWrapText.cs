/*
 * Lays out a string as word-wrapped lines inside a rectangle, with each line as its own text
 * sprite stacked by line height. A hidden anchor sprite with empty text carries the block's
 * position, scale, fade and queued actions. Update recentres the rectangle on that anchor and
 * repositions every line from a base point chosen by the alignment flags. SetText wraps the text
 * and rebuilds the line sprites; it skips this when the text is unchanged and no setting has
 * flagged a re-render. Moves go only to the anchor and reach the lines through Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomWordWrapText
	{
		/// <summary>
		/// Set by font, orientation, colour and line-height changes, so the next SetText rebuilds
		/// even when the string is the same.
		/// </summary>
		private bool bNeedToReRenderText;

		/// <summary>
		/// Alignment bit flags from PhantomText, combining a horizontal and a vertical choice.
		/// </summary>
		private int iTextOrientation;

		/// <summary>
		/// Line height in font pixels, converted to screen units with the font's pixels per screen
		/// height and the current scale.
		/// </summary>
		private int iPixelLineHeight;

		private string m_strText;

		private PhantomRect m_TextArea_Rect;

		private PhantomColor m_Color;

		private PhantomFont pFont;

		/// <summary>
		/// Invisible anchor whose mid position, scale, fade and actions stand for the whole block.
		/// </summary>
		private PhantomSprite pRectPosition_Sprite;

		private PhantomArrayList<PhantomSprite> m_TextList;

		/// <summary>
		/// Remembered so that line sprites created by later SetText calls are also kept between
		/// scenes.
		/// </summary>
		private bool keepObjectsBetweenScenes;

		public PhantomWordWrapText(PhantomFont font, PhantomRect textRect)
		{
			this.m_TextList = new PhantomArrayList<PhantomSprite>();
			this.m_TextList.Clear();
			this.m_TextArea_Rect = textRect;
			this.m_strText = string.Empty;
			this.pFont = font;
			this.m_Color = default(PhantomColor);
			this.iPixelLineHeight = this.pFont.GetMaxCharacterHeight();
			this.bNeedToReRenderText = false;
			this.iTextOrientation = (PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE);
			this.pRectPosition_Sprite = new PhantomSprite(string.Empty, this.pFont);
			this.pRectPosition_Sprite.SetMidPosition(this.m_TextArea_Rect.Center());
		}

		public void SetFont(PhantomFont font)
		{
			// Only flags a re-render; existing lines keep the old font until SetText runs again.
			this.bNeedToReRenderText = true;
			this.pFont = font;
			this.iPixelLineHeight = font.GetMaxCharacterHeight();
			this.pRectPosition_Sprite.SetFont(font);
		}

		public void setRect(PhantomRect textRect)
		{
			this.m_TextArea_Rect = textRect;
			this.pRectPosition_Sprite.SetMidPosition(this.m_TextArea_Rect.Center());
		}

		public PhantomRect getRect()
		{
			return this.m_TextArea_Rect;
		}

		public void Update()
		{
			this.pRectPosition_Sprite.Update();
			// The rectangle keeps its size but is recentred on the anchor each frame, so queued
			// anchor moves carry the text with them.
			this.m_TextArea_Rect.x = this.pRectPosition_Sprite.GetMidPosition().x - this.m_TextArea_Rect.w / 2f;
			this.m_TextArea_Rect.y = this.pRectPosition_Sprite.GetMidPosition().y - this.m_TextArea_Rect.h / 2f;
			PhantomPoint linePosition = this.GetBasePoint();
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].SetMidPosition(linePosition);
				// Each line sits one line height below the previous one; for example, 32 pixels at
				// 640 pixels per screen height and scale 1 adds 0.05.
				linePosition.y += (float)this.iPixelLineHeight / this.pFont.GetPixelsPerScreenHeight() * this.GetScale();
				this.m_TextList[i].Update();
			}
		}

		public void Draw()
		{
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].Draw();
			}
		}

		public void QueueDummyAction(float startTime, float duration)
		{
			this.pRectPosition_Sprite.QueueDummyAction(startTime, duration);
		}

		public bool ActionsComplete()
		{
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				if (!this.m_TextList[i].ActionsComplete())
				{
					return false;
				}
			}
			// Returns true only when every line and the anchor have finished their actions.
			return this.pRectPosition_Sprite.ActionsComplete();
		}

		public void KeepTextObjectBetweenScenes()
		{
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].KeepTextObjectBetweenScenes();
			}
			this.pRectPosition_Sprite.KeepTextObjectBetweenScenes();
			this.keepObjectsBetweenScenes = true;
		}

		public void SetText(string strText)
		{
			int index = 0;
			bool atWordStart = true;
			int lineCount = 1;
			int lineStart = 0;
			float spaceWidth = 0f;
			PhantomArrayList<float> lineWidths = new PhantomArrayList<float>();
			PhantomArrayList<string> lines = new PhantomArrayList<string>();
			// m_strText holds the tab-expanded text, so an input containing tabs never matches it
			// and is always laid out again.
			if (strText == this.m_strText && !this.bNeedToReRenderText)
			{
				return;
			}
			this.m_strText = strText;
			// Widths are in screen units, the same units as the rectangle width: character pixel
			// width divided by pixels per screen width, times scale.
			spaceWidth = this.GetScale() * (this.pFont.GetCharacterFullWidth(' ') / this.pFont.GetPixelsPerScreenWidth());
			lineWidths.Add(0f);
			// Each tab becomes four spaces before measuring.
			while (this.m_strText.Contains("\t"))
			{
				this.m_strText = this.m_strText.Insert(this.m_strText.IndexOf("\t"), "    ");
				this.m_strText = this.m_strText.Remove(this.m_strText.IndexOf("\t"), 1);
			}
			for (index = 0; index < this.m_strText.Length; index++)
			{
				switch (this.m_strText[index])
				{
				case ' ':
					// A space that would reach the rectangle width ends the current line before
					// it, unless the line is still empty; the next line starts after the space.
					if (lineWidths[lineCount - 1] + spaceWidth >= this.m_TextArea_Rect.w && lineWidths[lineCount - 1] != 0f)
					{
						lines.Add(this.m_strText.Substring(lineStart, index - lineStart));
						lineStart = index + 1;
						lineCount++;
						lineWidths.Add(0f);
					}
					lineWidths[lineCount - 1] += spaceWidth;
					atWordStart = true;
					break;
				case '\t':
					lineWidths[lineCount - 1] += spaceWidth * 4f;
					atWordStart = true;
					break;
				case '\n':
					// A newline always ends the line and belongs to neither line.
					lines.Add(this.m_strText.Substring(lineStart, index - lineStart));
					lineStart = index + 1;
					lineCount++;
					lineWidths.Add(0f);
					atWordStart = true;
					break;
				default:
				{
					int wordEnd = index;
					float wordWidth = 0f;
					// Measures the word one character at a time, up to the next space, tab,
					// newline or the end of the text.
					while (wordEnd < this.m_strText.Length && this.m_strText[wordEnd] != ' ' && this.m_strText[wordEnd] != '\t' && this.m_strText[wordEnd] != '\n')
					{
						wordWidth += this.GetScale() * (this.pFont.GetCharacterFullWidth(this.m_strText[wordEnd]) / this.pFont.GetPixelsPerScreenWidth());
						wordEnd++;
						// If the word would reach the width on a non-empty line, the line is cut
						// just before the word. Because index stays put, the word is then measured
						// again on the fresh line. A word wider than the rectangle on an empty
						// line is never split.
						if (lineWidths[lineCount - 1] + wordWidth >= this.m_TextArea_Rect.w && lineWidths[lineCount - 1] != 0f)
						{
							wordEnd = index;
							wordWidth = 0f;
							lines.Add(this.m_strText.Substring(lineStart, wordEnd - lineStart));
							lineStart = wordEnd;
							lineCount++;
							lineWidths.Add(0f);
							break;
						}
					}
					if (atWordStart)
					{
						if (lineWidths[lineCount - 1] + wordWidth >= this.m_TextArea_Rect.w && lineWidths[lineCount - 1] != 0f)
						{
							lines.Add(this.m_strText.Substring(lineStart, wordEnd - lineStart));
							lineStart = wordEnd;
							lineCount++;
							lineWidths.Add(0f);
						}
						atWordStart = false;
					}
					// Leaves index on the word's last character, so the loop's increment lands on
					// the delimiter after it.
					index = wordEnd - 1;
					lineWidths[lineCount - 1] += wordWidth;
					break;
				}
				}
			}
			// Text after the last break becomes the final line, which may be empty.
			lines.Add(this.m_strText.Substring(lineStart, this.m_strText.Length - lineStart));
			PhantomPoint basePoint = this.GetBasePoint();
			this.m_TextList.Clear();
			index = 0;
			while (index < lines.Count)
			{
				// Lines starting with four spaces, such as an expanded leading tab, keep their
				// leading whitespace; all other lines are trimmed at both ends.
				if (lines[index].Length < 4 || lines[index][0] != ' ' || lines[index][1] != ' ' || lines[index][2] != ' ' || lines[index][3] != ' ')
				{
					lines[index] = lines[index].Trim();
				}
				this.m_TextList.Add(new PhantomSprite(lines[index], this.pFont));
				this.m_TextList[index].SetMidPosition(basePoint);
				this.m_TextList[index].SetColor(this.m_Color);
				this.m_TextList[index].SetTextOrientation(this.iTextOrientation);
				this.m_TextList[index].SetFadeLevel(this.GetFadeLevel());
				this.m_TextList[index].SetScale(this.GetScale());
				basePoint.y += (float)this.iPixelLineHeight / this.pFont.GetPixelsPerScreenHeight() * this.GetScale();
				if (this.keepObjectsBetweenScenes)
				{
					this.m_TextList[index].KeepTextObjectBetweenScenes();
				}
				index++;
			}
			// Update places the lines again from a base point that uses the new line count, since
			// the earlier base point was taken before the old lines were cleared.
			this.Update();
			this.bNeedToReRenderText = false;
		}

		public string GetText()
		{
			return this.m_strText;
		}

		public void SetTextOrientation(int val)
		{
			// Existing lines change at once and are also flagged for the next SetText.
			if (val != this.iTextOrientation)
			{
				this.iTextOrientation = val;
				this.bNeedToReRenderText = true;
				for (int i = 0; i < this.m_TextList.Count; i++)
				{
					this.m_TextList[i].SetTextOrientation(this.iTextOrientation);
				}
			}
		}

		public void SetColor(PhantomColor color)
		{
			if (!color.Equals(this.m_Color))
			{
				this.bNeedToReRenderText = true;
				this.m_Color = color;
				for (int i = 0; i < this.m_TextList.Count; i++)
				{
					this.m_TextList[i].SetColor(this.m_Color);
				}
			}
		}

		public void ClearActionsQueue()
		{
			this.pRectPosition_Sprite.ClearActionsQueue();
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].ClearActionsQueue();
			}
		}

		public void QueueFade(float fWhen, float fStartFade, float fEndFade, float fDuration)
		{
			this.pRectPosition_Sprite.QueueFade(fWhen, fStartFade, fEndFade, fDuration);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].QueueFade(fWhen, fStartFade, fEndFade, fDuration);
			}
		}

		public void QueueFade(float fWhen, float fEndFade, float fDuration)
		{
			this.pRectPosition_Sprite.QueueFade(fWhen, fEndFade, fDuration);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].QueueFade(fWhen, fEndFade, fDuration);
			}
		}

		public void QueueMove(float fWhen, PhantomPoint start, PhantomPoint end, float fDuration)
		{
			this.pRectPosition_Sprite.QueueMove(fWhen, start, end, fDuration);
		}

		public float QueueMoveAtSpeed(float fWhen, PhantomPoint start, PhantomPoint end, float speed)
		{
			return this.pRectPosition_Sprite.QueueMoveAtSpeed(fWhen, start, end, speed);
		}

		public void QueueScale(float startTime, float startScale, float endScale, float duration)
		{
			this.pRectPosition_Sprite.QueueScale(startTime, startScale, endScale, duration);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].QueueScale(startTime, startScale, endScale, duration);
			}
		}

		public void QueueVisible(float startTime, bool bVisible)
		{
			this.pRectPosition_Sprite.QueueVisible(startTime, bVisible);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].QueueVisible(startTime, bVisible);
			}
		}

		public void SetMidPosition(PhantomPoint p)
		{
			this.SetMidPosition(p.x, p.y);
		}

		public void SetMidPosition(float x, float y)
		{
			// Moves only the anchor; the rectangle and lines catch up on the next Update.
			this.pRectPosition_Sprite.SetMidPosition(x, y);
		}

		public void SetFadeLevel(float fFade)
		{
			this.pRectPosition_Sprite.SetFadeLevel(fFade);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].SetFadeLevel(fFade);
			}
		}

		public void SetVisible(bool visible)
		{
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].SetVisible(visible);
			}
		}

		public void SetLineHeight(int pixels)
		{
			// Update uses the new height at once, and the next SetText is forced to re-wrap.
			this.iPixelLineHeight = pixels;
			this.bNeedToReRenderText = true;
		}

		public void SetScale(float scale)
		{
			this.pRectPosition_Sprite.SetScale(scale);
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				this.m_TextList[i].SetScale(scale);
			}
		}

		public float GetScale()
		{
			return this.pRectPosition_Sprite.GetScale();
		}

		public float GetFadeLevel()
		{
			return this.pRectPosition_Sprite.GetFadeLevel();
		}

		public PhantomPoint GetMidPosition()
		{
			return this.pRectPosition_Sprite.GetMidPosition();
		}

		private PhantomPoint GetBasePoint()
		{
			PhantomPoint result = new PhantomPoint(this.m_TextArea_Rect.x, this.m_TextArea_Rect.y);
			// Flags are tested in order, so a later flag on the same axis overrides an earlier
			// one. With no flags the rectangle's top-left corner is used.
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_LEFT) != 0)
			{
				result.Init(this.m_TextArea_Rect.x, this.m_TextArea_Rect.y);
			}
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_CENTER) != 0)
			{
				result.x = this.m_TextArea_Rect.Center().x;
			}
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_RIGHT) != 0)
			{
				result.x = this.m_TextArea_Rect.x + this.m_TextArea_Rect.w;
			}
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_TOP) != 0)
			{
				result.y = this.m_TextArea_Rect.y;
			}
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE) != 0)
			{
				// Middle centres the whole block; for example, rect y 0.4, h 0.2 and two lines of
				// 0.05 give a base y of 0.45.
				result.y = this.m_TextArea_Rect.Center().y - this.GetTextHeight() / 2f;
			}
			if ((this.iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_BOTTOM) != 0)
			{
				result.y = this.m_TextArea_Rect.y + this.m_TextArea_Rect.h - this.GetTextHeight();
			}
			return result;
		}

		private float GetTextHeight()
		{
			// Sums one scaled line height per line sprite, then converts pixels to screen units;
			// the result is zero when there are no lines.
			float height = 0f;
			for (int i = 0; i < this.m_TextList.Count; i++)
			{
				height += (float)this.iPixelLineHeight * this.GetScale();
			}
			return height / this.pFont.GetPixelsPerScreenHeight();
		}

		public void QueueLineByLineFade(float fWhen, float fStartFade, float fEndFade, float fLineDuration, float fNextLineDelay, bool bStartFromBottom)
		{
			// Line fades start fNextLineDelay apart, from the last line upward when
			// bStartFromBottom is set. For example, start 0 and delay 0.2 over three lines give 0,
			// 0.2 and 0.4.
			float fadeTime = fWhen;
			if (bStartFromBottom)
			{
				for (int i = this.m_TextList.Count - 1; i >= 0; i--)
				{
					this.m_TextList[i].QueueFade(fadeTime, fStartFade, fEndFade, fLineDuration);
					fadeTime += fNextLineDelay;
				}
			}
			else
			{
				for (int j = 0; j < this.m_TextList.Count; j++)
				{
					this.m_TextList[j].QueueFade(fadeTime, fStartFade, fEndFade, fLineDuration);
					fadeTime += fNextLineDelay;
				}
			}
		}
	}
}
