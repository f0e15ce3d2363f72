/*
 * These tests drive the 2D drawing, animation, particle, wheel, bonus, meter and credit-text
 * classes against a hand-stepped game clock. Each test gets a fresh instance: the constructor
 * resets EngineLoop, turns off real time and points bundle loading at a new temp folder, and
 * Dispose undoes this. Bundle writes named text entries into a zip in that folder and opens it as
 * a PhantomAssetBundle, which LoadComposition then reads. Tests that draw call StartRenderer
 * first. Some put their draw calls in a Scene component's Update so they run inside
 * EngineLoop.Frame; the tests then assert on cameras, positions, frames and counts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    /// <summary>
    /// The 2D layer's jobs, run from the first commit's classes that use them. Frames advance the
    /// game clock by 1/30 s.
    /// </summary>
    public class PhantomTests : IDisposable
    {
        /// <summary>
        /// The Guid gives each test instance its own folder, so bundle files written by one test
        /// are never seen by another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rennotia-phantom-" + Guid.NewGuid());

        /// <summary>
        /// 100x100 at 10 fps, with a 50x50 clip centred at (0.5, 0.5) and one 20x20 layer whose
        /// four frames (0 to 3) step x through 0.2, 0.4, 0.6 and 0.8.
        /// </summary>
        private const string Composition = @"<Composition width=""100"" height=""100"" fps=""10"">
<ClipRect width=""50"" height=""50"" xPos=""0.5"" yPos=""0.5""/>
<Layer name=""box.png"" width=""20"" height=""20""/>
<Frame xPos=""0.2"" yPos=""0.5"" xScale=""1"" yScale=""1"" rotation=""0"" opacity=""1""/>
<Frame xPos=""0.4"" yPos=""0.5"" xScale=""1"" yScale=""1"" rotation=""0"" opacity=""1""/>
<Frame xPos=""0.6"" yPos=""0.5"" xScale=""1"" yScale=""1"" rotation=""0"" opacity=""1""/>
<Frame xPos=""0.8"" yPos=""0.5"" xScale=""1"" yScale=""1"" rotation=""0"" opacity=""1""/>
</Composition>";

        public PhantomTests()
        {
            EngineLoop.Reset();
            EngineLoop.RealTime = false;
            Directory.CreateDirectory(folder);
            PhantomAssetBundle.PersistentDataRelativePath = folder + "/";
        }

        /// <summary>
        /// The path is cleared and the loop reset before the folder is deleted; the delete is
        /// recursive because the bundle file is still inside.
        /// </summary>
        public void Dispose()
        {
            PhantomAssetBundle.PersistentDataRelativePath = null;
            EngineLoop.Reset();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The game clock in milliseconds; tests compute expected progress from it rather than
        /// assuming a frame count.
        /// </summary>
        private static float Now
        {
            get { return PhantomUtil.PhantomGetTimeMS(); }
        }

        /// <summary>
        /// A bundle file holding the given entries.
        /// </summary>
        private PhantomAssetBundle Bundle(params (string name, string text)[] entries)
        {
            // The archive is disposed before Init runs, so the zip is complete on disk when the
            // bundle opens it. Entry text is written as UTF-8.
            using (var zip = ZipFile.Open(Path.Combine(folder, "test.unity3d"), ZipArchiveMode.Create))
                foreach (var entry in entries)
                    using (var stream = zip.CreateEntry(entry.name).Open())
                        stream.Write(Encoding.UTF8.GetBytes(entry.text));
            var bundle = new PhantomAssetBundle();
            bundle.Init("test.unity3d");
            return bundle;
        }

        private static AnimatingAEComposition LoadComposition(PhantomAssetBundle bundle)
        {
            var composition = new AnimatingAEComposition();
            // The composition is asked for "Comp", without the ".xml" that the bundle entry
            // carries.
            composition.LoadFromFile(bundle, "Comp");
            return composition;
        }

        /// <summary>
        /// Update calls draw once per engine frame, so the lambda's draws run in its own order
        /// inside EngineLoop.Frame. draw must be set before that frame.
        /// </summary>
        private class Scene : MonoBehaviour
        {
            public Action draw;

            void Update()
            {
                draw();
            }
        }

        /// <summary>
        /// The scene's renderer (on "ParentObject"), drawing at its default 1280x720 size.
        /// </summary>
        private static GameRenderer StartRenderer()
        {
            var renderer = new GameObject("ParentObject").AddComponent<GameRenderer>();
            // The target size is set before the renderer is registered with DrawUtils.
            renderer.TargetScreenSize = renderer.DefaultScreenSize;
            DrawUtils.SetGameRenderer(renderer);
            return renderer;
        }

        [Fact]
        public void ACompositionsClipRectGetsItsOwnCameraBetweenTheBatchesAroundIt()
        {
            StartRenderer();
            var bundle = Bundle(("Comp.xml", Composition), ("box.png", "blank"));
            var composition = LoadComposition(bundle);
            var sprite = new PhantomSprite(new PhantomTexture((Texture2D)bundle.Load("box"), 0.1f, 0.1f));
            // The composition's clipped draw sits between two unclipped sprite draws, which is
            // what should split the frame into three camera batches.
            new GameObject("Scene").AddComponent<Scene>().draw = () => { sprite.Draw(); composition.Draw(); sprite.Draw(); };
            EngineLoop.Frame();

            var cameras = new List<Camera>();
            // Cameras are named "Draw Camera 0", "Draw Camera 1" and so on. The loop stops at the
            // first index with no object, collecting them in creation order.
            for (GameObject found; (found = GameObject.Find("Draw Camera " + cameras.Count)) != null; )
                cameras.Add(found.GetComponent<Camera>());
            // The 50x50 clip in the 100x100 composition, centred at 0.5, spans 0.5 - 0.25 = 0.25
            // to 0.75, giving the middle rect below.
            var full = new Rect(0, 0, 1, 1);
            // Full screen, then the composition clipped to its centre half, then full screen on top.
            Assert.Equal(new[] { full, new Rect(0.25f, 0.25f, 0.5f, 0.5f), full }, cameras.Skip(cameras.Count - 3).Select(c => c.rect));
            // Depths rise strictly in creation order, so each later batch renders above the
            // earlier ones.
            Assert.True(cameras.Zip(cameras.Skip(1), (a, b) => a.depth < b.depth).All(x => x));
            // After the frame, the active clip is back to the full screen, so the composition's
            // clip does not leak into later draws.
            Assert.Equal(new PhantomRect(0, 0, 1, 1), DrawUtils.GetClipRect());

            // A relative clip keeps its own size around the draw point when no transform is given.
            composition.CreateRelativeClipRect(new PhantomRect(0, 0, 0.25f, 0.25f));
            // The next frame builds its cameras again, so the list is cleared and collected
            // afresh.
            EngineLoop.Frame();
            cameras.Clear();
            for (GameObject found; (found = GameObject.Find("Draw Camera " + cameras.Count)) != null; )
                cameras.Add(found.GetComponent<Camera>());
            // A 0.25 square centred on the draw point 0.5 starts at 0.5 - 0.125 = 0.375.
            Assert.Contains(new Rect(0.375f, 0.375f, 0.25f, 0.25f), cameras.Select(c => c.rect));
        }

        [Fact]
        public void QueuedMoveScaleAndFadeReachTheirEndValuesAtTheirTimes()
        {
            // The font has an empty atlas; only the text's move, scale and fade are checked here.
            var font = new PhantomFont(new PhantomJSONData(), "F_", 100, 100);
            var text = new PhantomWordWrapText(font, new PhantomRect(0, 0, 0.2f, 0.2f));
            float start = Now;
            // The move runs for 500 ms from now. The scale starts as the move ends and runs 500 ms
            // more. The fade runs the full 1000 ms.
            text.QueueMove(start, new PhantomPoint(0.1f, 0.1f), new PhantomPoint(0.5f, 0.3f), 500);
            text.QueueScale(start + 500, 1, 2, 500);
            text.QueueFade(start, 0, 1000);

            EngineLoop.Run(9);
            text.Update();
            // About 300 ms in, progress is 0.6 and x is 0.1 + 0.4 * 0.6 = 0.34. The fade has
            // covered half as much of its longer span: 1 - 0.3 = 0.7. The scale has not started.
            float progress = (Now - start) / 500;
            Assert.Equal(0.1f + 0.4f * progress, text.GetMidPosition().x, 4);
            Assert.Equal(1f, text.GetScale());
            Assert.Equal(1f - progress / 2, text.GetFadeLevel(), 4);

            // About 700 ms in, the move has ended and the scale is partway through: 1 + 200 / 500
            // = 1.4. The fade is still running, so actions are not complete.
            EngineLoop.Run(12);
            text.Update();
            Assert.Equal(new PhantomPoint(0.5f, 0.3f), text.GetMidPosition());
            Assert.Equal(1f + (Now - start - 500) / 500, text.GetScale(), 4);
            Assert.False(text.ActionsComplete());

            // About 1100 ms in, past every end time, all three queued actions hold their end
            // values.
            EngineLoop.Run(12);
            text.Update();
            Assert.Equal(2f, text.GetScale());
            Assert.Equal(0f, text.GetFadeLevel());
            Assert.True(text.ActionsComplete());
        }

        [Fact]
        public void ATileMapAnimationLoopsBackAfterItsDelayOrHoldsItsFrame()
        {
            var composition = LoadComposition(Bundle(("Comp.xml", Composition), ("box.png", "blank")));
            var frames = new List<int>();
            composition.SetPlaybackInfo(0, 3, 10, true, 200, -1, 1);
            composition.StartAnimating();
            // Each sample is 3 frames, or 100 ms, which is one composition frame at 10 fps.
            for (int i = 0; i < 24; i++)
            {
                EngineLoop.Run(3);
                composition.Update();
                frames.Add(composition.GetCurrentFrame());
            }
            // 100 ms a frame; after the last frame, 200 ms more before frame 1 comes back.
            Assert.Equal(new[] { 1, 2, 3, 3, 3, 1, 2, 3, 3, 3, 1 }, frames.Take(11));

            // The second playback setting does not loop. After 30 frames (one second) it has
            // stopped, holding frame 2.
            composition.SetPlaybackInfo(0, 3, 10, false, 0, 2, 0);
            composition.StartAnimating();
            EngineLoop.Run(30);
            composition.Update();
            Assert.False(composition.IsAnimating());
            Assert.Equal(2, composition.GetCurrentFrame());
        }

        [Fact]
        public void ATileMapLayerDrawsFromItsNumberedTextures()
        {
            StartRenderer();
            // One frame runs after the renderer starts and before the composition loads or draws.
            EngineLoop.Frame();
            var xml = @"<Composition width=""100"" height=""100"" fps=""10"">
<Tilemap name=""walk.png"" tileWidth=""10"" tileHeight=""10"" drawWidth=""20"" drawHeight=""20"" textureWidth=""20"" textureHeight=""20"" imageCount=""1"" columns=""2"" rows=""2"" border=""0"" startFrame=""0"" endFrame=""3"" loops=""true""/>
<Frame xPos=""0.5"" yPos=""0.5"" xScale=""1"" yScale=""1"" rotation=""0"" opacity=""1""/>
</Composition>";
            // The bundle holds only walk.000.png, not walk.png.
            var composition = LoadComposition(Bundle(("Comp.xml", xml), ("walk.000.png", "blank")));
            // Drawn directly rather than from a Scene, so the quad objects exist as soon as Draw
            // returns.
            composition.Draw();
            // "walk.png" has its frames in "walk.000" onwards.
            Assert.Contains(GameObject.FindObjectsOfType<GameObject>(), o => o.name.StartsWith("Quad Array"));
        }

        [Fact]
        public void WordWrappedTextBreaksIntoLinesOneLineHeightApart()
        {
            // Glyphs 10 px wide and 20 px high on a 100 px screen; a space is half a line high.
            var sheet = "{\"frames\":{" + string.Join(",", "abc".Select(c => "\"F_" + (int)c + ".png\":{\"frame\":{\"x\":0,\"y\":0,\"w\":10,\"h\":20}}")) + "},\"meta\":{\"size\":{\"w\":64,\"h\":64}}}";
            var atlas = new PhantomJSONData();
            atlas.Load(Bundle(("font.json", sheet)), new[] { "font" }, "", new Texture2D[1]);
            // The font's 100x100 screen size turns 10x20 px glyphs into 0.1x0.2 units, and the
            // rect is 0.45 wide.
            var text = new PhantomWordWrapText(new PhantomFont(atlas, "F_", 100, 100), new PhantomRect(0, 0, 0.45f, 1f));
            // Left and top alignment put the first line at y 0.
            text.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);

            text.SetText("aa bb cc\nabc");

            // m_TextList is private, so it is read by reflection; it holds one sprite per wrapped
            // line.
            var lines = (PhantomArrayList<PhantomSprite>)typeof(PhantomWordWrapText).GetField("m_TextList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(text);
            // "aa bb" is 50 px, over the 45 px rect, so each word takes a line; \n starts another.
            Assert.Equal(4, lines.Count);
            // Lines are one 20 px glyph height apart: 20 / 100 = 0.2 per line.
            Assert.Equal(new[] { 0f, 0.2f, 0.4f, 0.6f }, lines.Select(l => (float)Math.Round(l.GetMidPosition().y, 4)));
        }

        [Fact]
        public void AnEmitterEmitsAgesAndKillsItsParticles()
        {
            StartRenderer();
            EngineLoop.Frame();
            var system = new NewPhantomParticleSystem();
            // These settings make one particle every 100 ms for 500 ms, each living exactly 300
            // ms.
            var emitter = new NewPhantomParticleEmitter(system) { emissionRate = 100, emissionDuration = 500, particleLifetimeMin = 300, particleLifetimeMax = 300, versionNumber = 2 };
            system.emitters.Add(emitter);
            emitter.Renderable = NewPhantomParticleMeshRenderable.Create("Sparks");
            emitter.Renderable.Parent = emitter;
            emitter.Start();

            var live = new List<int>();
            // 30 frames make one second, past the last emission at 500 ms plus its 300 ms life.
            for (int i = 0; i < 30; i++)
            {
                NewPhantomParticleSystem.UpdateAllObjects();
                EngineLoop.Frame();
                emitter.Draw(false);
                live.Add(emitter.m_vParticleRenderList.Count);
                // Each live particle adds one quad of 4 vertices to the mesh; with none alive, the
                // mesh is not checked.
                Assert.Equal(4 * live[i], live[i] > 0 ? emitter.Renderable.Mesh.vertexCount : 0);
            }
            // One particle each 100 ms for 500 ms, each living 300 ms.
            Assert.Equal(3, live.Max());
            Assert.Equal(0, live.Last());
            Assert.False(emitter.IsAnimating());
            // Every particle made is back in the pool, which the later ones were taken from.
            Assert.Equal(3, emitter.particlePool.Count);
        }

        [Fact]
        public void ACompositionFromItsXmlPlaysItsFramesOnce()
        {
            StartRenderer();
            EngineLoop.Frame();
            // The file's decimal points read the same on a device whose numbers use a comma.
            var culture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as its decimal mark. The culture is restored in
            // finally even if loading throws.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            AnimatingAEComposition composition;
            try {
                composition = LoadComposition(Bundle(("Comp.xml", Composition), ("box.png", "blank")));
            } finally {
                CultureInfo.CurrentCulture = culture;
            }
            var stand = new PhantomSprite();
            // Layer 0 is replaced by a bare sprite so its position can be read after each draw.
            composition.ReplaceLayerWithPhantomSprite(0, stand);
            // Four frames, 0 to 3, end at frame 3.
            Assert.Equal(3, composition.GetEndFrame());

            composition.StartAnimating();
            EngineLoop.Run(2);
            var xs = new List<float>();
            // Each pass advances 3 frames (100 ms), one composition frame. Once the last frame has
            // played, the layer shows frame 0's x again and stays there.
            for (int i = 0; i < 6; i++)
            {
                composition.Update();
                composition.Draw();
                xs.Add((float)Math.Round(stand.GetMidPosition().x, 4));
                EngineLoop.Run(3);
            }
            Assert.Equal(new[] { 0.2f, 0.4f, 0.6f, 0.8f, 0.2f, 0.2f }, xs);
            Assert.False(composition.IsAnimating());
        }

        [Fact]
        public void BothWheelsLandOnTheWedgeAskedFor()
        {
            // Both wheel classes go through the same wedges and targets.
            foreach (var wheel in new HydraWheel[] { new HydraWheel(), new HydraWheelv2() })
            {
                for (int i = 0; i < 8; i++)
                    wheel.AddWedge(new HydraWheelWedge(i * 45, (i + 1) * 45, i, (i + 1) * 100));
                // Targets 2 and then 6.
                for (int target = 2; target < 7; target += 4)
                {
                    wheel.SpinToWedgeID(target, false);
                    // RunUntil calls Update each frame until the wheel reports stopped, giving up
                    // after 600 frames.
                    Assert.True(EngineLoop.RunUntil(() => { wheel.Update(); return wheel.IsStopped(); }, 600));
                    // One more Update after stopping, before the wedge is read.
                    wheel.Update();
                    Assert.Equal(target, wheel.GetCurrentWedgeID());
                    Assert.Equal((target + 1) * 100, wheel.GetCurrentWedgeValue());
                    // Insta-spins for the second spin.
                    wheel.SetInstaSpinsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Records each media call in order, so the test can check the bonus's whole sequence.
        /// Every Play returns 100.
        /// </summary>
        private class PickMedia : IPickemBonusMediaController
        {
            public readonly List<string> calls = new List<string>();

            private float Play(string what)
            {
                calls.Add(what);
                return 100;
            }

            public void Update() { }
            public void Draw() { }
            public void ResetGFX() { calls.Add("reset"); }
            public float PlayIntro(float fTime) { return Play("intro"); }
            public float PlayActivateButtons(float fTime) { return Play("activate"); }
            public float PlayShowPicked(float fTime, int iWinningID) { return Play("picked " + iWinningID); }
            public float PlayShowUnpicked(float fTime) { return Play("unpicked"); }
            public float PlayOutro(float fTime) { return Play("outro"); }
            public float PlayPayAndLeave(float fTime) { return Play("pay"); }
            public void DeInit() { }
            /// <summary>
            /// True only while exactly one pick has been shown, so the bonus allows a second pick
            /// but not a third.
            /// </summary>
            public bool ShouldPickAgain(int iWinningID) { return calls.Count(c => c.StartsWith("picked")) == 1; }
        }

        [Fact]
        public void ThePickemBonusStepsFromIntroThroughTwoPicksToPayout()
        {
            var palette = new HydraPhantomButtonPalette();
            for (int i = 0; i < 3; i++)
            {
                // Buttons are 0.2 wide at x 0.1, 0.4 and 0.7, spanning y 0.4 to 0.6. Button b's
                // centre is therefore at (0.2 + 0.3b, 0.5).
                var rect = new PhantomRect(0.1f + 0.3f * i, 0.4f, 0.2f, 0.2f);
                palette.AddButton(new HydraPhantomButton(rect, rect.Center(), null, null, null, null), true);
            }
            var media = new PickMedia();
            var bonus = new HydraPickemBonus(media, palette);
            Action<int> step = frames =>
            {
                for (int i = 0; i < frames; i++)
                {
                    EngineLoop.Frame();
                    bonus.Update();
                    bonus.UpdateBonus();
                }
            };
            Action<int> click = button =>
            {
                // The centre is turned into pixels by the screen size. A press and release in one
                // frame make a single click.
                Input.mousePosition = new Vector3((0.2f + 0.3f * button) * Screen.width, 0.5f * Screen.height, 0);
                Input.SetMouseButton(0, true);
                Input.SetMouseButton(0, false);
                bonus.Update();
                bonus.UpdateBonus();
            };

            // 20 frames let the intro play before the first click.
            step(20);
            click(1);
            step(20);
            // Button 1 was picked, so it takes no second click.
            click(1);
            step(20);
            Assert.Equal("activate", media.calls.Last());
            click(2);
            step(40);
            Assert.True(bonus.IsFinished());
            // The full order: one reset, intro, two activate-and-pick rounds, then the unpicked
            // reveal, outro and payout.
            Assert.Equal(new[] { "reset", "intro", "activate", "picked 1", "activate", "picked 2", "unpicked", "outro", "pay" }, media.calls);
        }

        [Fact]
        public void TheProgressiveMeterGrowsEachIntervalUpToItsCeilingOrBackToItsReset()
        {
            var resetting = new ProgressiveClass(1000, 5, 5, 1020, 500, 5000, false, 100, 100, 1.0);
            var capped = new ProgressiveClass(1000, 5, 5, 5000, 500, 1012, true, 100, 100, 1.0);
            var values = new List<int>();
            var cappedValues = new List<int>();
            for (int i = 0; i < 15; i++)
            {
                EngineLoop.Frame();
                if (resetting.Update())
                    values.Add(resetting.GetCurrentValue());
                if (capped.Update())
                    cappedValues.Add(capped.GetCurrentValue());
            }
            // The resetting meter grows by 5 from 1000. When it would reach 1020, it goes back to
            // 500 and carries on growing.
            Assert.Equal(new[] { 1005, 1010, 1015, 500, 505 }, values);
            // The capped meter stops at 1012. It still reports each interval, repeating 1012.
            Assert.Equal(new[] { 1005, 1010, 1012, 1012, 1012 }, cappedValues);
        }

        [Fact]
        public void CreditStringsAbbreviateWithTheirDecimals()
        {
            // 12500 becomes 12.5k, and 12000 below becomes 12k without a trailing zero.
            Assert.Equal("12.5k", PhantomSlotUtil.GetCreditsString(12500, SlotMachineDenominations.PENNY, false, true, true, 1));
            Assert.Equal("12k", PhantomSlotUtil.GetCreditsString(12000, SlotMachineDenominations.PENNY, false, true, true, 1));
            Assert.Equal("3.25M", PhantomSlotUtil.GetCreditsString(3250000L, SlotMachineDenominations.PENNY, false, true, true, 1L));
            // With abbreviation off, the number keeps its digits and groups them with a comma.
            Assert.Equal("12,345", PhantomSlotUtil.GetCreditsString(12345, SlotMachineDenominations.PENNY, false, false, true, 1));
            // Cash: credits times the denomination, in cents.
            Assert.Equal("$7.50", PhantomSlotUtil.GetCreditsString(150, SlotMachineDenominations.NICKEL, true, true, true, 1));
            // 2,500,000 credits at 50 cents is 125,000,000 cents, or $1,250,000, shown as $1.25M.
            Assert.Equal("$1.25M", PhantomSlotUtil.GetCreditsString(2500000, SlotMachineDenominations.DEN_50C, true, true, true, 1));
            // 25,000 credits at 50 cents is $12,500, shown as $12.5k.
            Assert.Equal("$12.5k", PhantomSlotUtil.GetCreditsString(25000, SlotMachineDenominations.DEN_50C, true, true, true, 1));
        }
    }
}
