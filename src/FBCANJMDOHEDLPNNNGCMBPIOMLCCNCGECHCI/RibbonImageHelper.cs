/*
 * Gets images for the ribbon in two independent ways. GetButtonImage returns the large image of an
 * existing ribbon button. ImageFromHex decodes an image from hex text, and HexToBytes first turns
 * that text into bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Collections.Concurrent;
using System.Windows.Media.Imaging;
using Autodesk.Windows;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Media;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public static class RibbonImageHelper
    {
        public static ImageSource GetButtonImage(string tabId, string panelId, string buttonId)
        {
            // Tab, panel and item are matched in that order: by tab AutomationName, by panel
            // Source.AutomationName and by item Id. The first match wins, and null means nothing
            // matched. Only the direct Items of each panel source are searched.
            foreach(RibbonTab tab in ComponentManager.Ribbon.Tabs)
            {
                if (tab.AutomationName == tabId)
                {
                    foreach(RibbonPanel ribbonPanel in tab.Panels)
                    {
                        if (ribbonPanel.Source.AutomationName == panelId)
                        {
                            foreach(RibbonItem ribbonItem in ribbonPanel.Source.Items)
                            {
                                if (ribbonItem.Id == buttonId)
                                {
                                    return ribbonItem.LargeImage;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }



        public static ImageSource ImageFromHex(string hex)
        {
            byte[] data = HexToBytes(hex);
            // Only hex with no complete digit pair reaches this return. Bytes that no image
            // decoder accepts make EndInit throw instead.
            if (data == null || data.Length == 0)
            {
                // Hex fehlerhaft
                return null;
            }

            // Ab hier: Daten liegen als byte[] vor

            using (MemoryStream ms = new MemoryStream(data))
            {
                BitmapImage bi = new BitmapImage();

                bi.BeginInit();
                bi.StreamSource = ms;
                // OnLoad reads the whole stream during EndInit, so the MemoryStream can be
                // disposed when the using block ends. Freeze makes the image read-only, so other
                // threads can use it.
                bi.CacheOption = BitmapCacheOption.OnLoad;

                bi.EndInit();
                bi.Freeze();

                return bi;
            }
        }

        private static byte[] HexToBytes(string hex)
        {
            List<byte> bufferLbyte = new List<byte>();

            // A null string throws here.
            char[] charsL = hex.ToCharArray();

            int index = 0;
            byte multiplicator = 0;

            foreach (char ch in charsL)
            {
                // Any other character, such as a space or a dash, is skipped, so "4F 2a" gives
                // 0x4F, 0x2A.
                if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'))
                {
                    // Shifting a byte by 4 drops its older nibble, so after two digits the byte
                    // holds exactly that pair. A trailing odd digit is never added, so "ABC" gives
                    // only 0xAB.
                    multiplicator <<= 4;
                    multiplicator |= Convert.ToByte(ch.ToString(), 16);

                    index++;

                    if (index == 2)
                    {
                        index = 0;
                        bufferLbyte.Add(multiplicator);
                    }
                }
            }

            return bufferLbyte.ToArray();
        }
    }
}
