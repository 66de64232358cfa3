/*
 * Builds the forms from the shipped DEFAULT resources. The tests check that the menu's texts come
 * from the art resource strings and are actually drawn, and that the options list DEFAULT for
 * language and style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace Pair_ELNERO.Tests
{
    /// <summary>
    /// The program starts with its shipped resources (DEFAULT.PAT, DEFAULT.PAI).
    /// </summary>
    [TestFixture]
    public class StartTests : Fresh
    {
        [Test]
        public void MainMenu_TakesItsCaptionsFromDefaultPat_AndDrawsThem()
        {
            // The form caption and both soft keys take their texts from the art resource strings,
            // and the caption must not be empty.
            using (PAIR20 menu = new PAIR20())
            {
                ArtResouce art = Get<ArtResouce>(menu, "artresouce");
                Assert.AreEqual(art.res_set.GetString("XMAINMENUCAPTION_01"), menu.Text);
                Assert.AreEqual(art.res_set.GetString("XMAINMENUCAPTION_02"), Get<MenuItem>(menu, "mnuL").Text);
                Assert.AreEqual(art.res_set.GetString("XMAINMENUCAPTION_03"), Get<MenuItem>(menu, "mnuR").Text);
                Assert.IsNotEmpty(menu.Text);

                // Loading and three ticks draw the menu into its off-screen bitmap. Each caption
                // row is a 60 by 14 area at x 75, starting at y 63 and moving 19 per entry, so
                // entry 3 starts at y 101; each row must contain some dark pixel.
                Call(menu, "PAIR20_Load", null, EventArgs.Empty);
                Tick(menu, 3);
                Bitmap frame = Get<UGraphic>(menu, "ugxoff").bmp_off_get();
                for (int entry = 0; entry < 5; entry++)
                    Assert.IsTrue(HasInk(frame, new Rectangle(75, 63 + entry * 19, 60, 14)), "caption " + (entry + 1));
                menu.control_end();
            }
        }

        /// <summary>
        /// A pixel counts as ink when it is fully opaque and its brightness is below 0.3; the scan
        /// stops at the first one.
        /// </summary>
        private static bool HasInk(Bitmap frame, Rectangle area)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (frame.GetPixel(x, y).A == 255 && frame.GetPixel(x, y).GetBrightness() < 0.3f)
                        return true;
            return false;
        }

        [Test]
        public void Options_ListDefaultAsLanguageAndStyle()
        {
            // An options form built from the menu's image and art resources shows DEFAULT selected
            // for both language and style.
            using (PAIR20 menu = new PAIR20())
            using (PAIR10 options = new PAIR10(menu, Get<ImgResouce>(menu, "imgresouce"), Get<ArtResouce>(menu, "artresouce")))
            {
                Assert.AreEqual("DEFAULT", Get<ComboBox>(options, "cbLang").SelectedItem);
                Assert.AreEqual("DEFAULT", Get<ComboBox>(options, "cbStyle").SelectedItem);
            }
        }
    }
}
