/*
 * Holds the user's settings as public read-write properties: language and localization, window
 * position, size and state, proxy credentials, the last cover type and the switch range
 * configuration, plus default values kept as constants.
 */
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers
{
    public sealed class Settings
    {
        public DateTime CommunicationChannelUpdateDate { get; set; }

        public string Language { get; set; }

        public string LastSelectedCoverType { get; set; }

        public int LeftPosition { get; set; }

        public string Localization { get; set; }
        
        public string ProxyPassword { get; set; }

        public string ProxyUserName { get; set; }

        public SwitchRangeGroupProperties SwitchRangeConfiguration { get; set; }

        public int TopPosition { get; set; }

        public int WindowHeight { get; set; }

        public int WindowState { get; set; }

        public int WindowWidth { get; set; }
        
        /// <summary>
        /// Defaults for a new switch range configuration; since they are const, their values are
        /// compiled into any code that reads them.
        /// </summary>
        public const bool DEFAULT_HAS_MOUNTING_BOXES = false;

        public const int DEFAULT_MOUNTING_HEIGHT = 1050;

        public const int DEFAULT_NUMBER_OF_ELEMENTS = 2;

        public const ElementOrientations DEFAULT_ORIENTATION = ElementOrientations.Horizontal;

        public const string FILE_NAME = "settings.xml";
        private const int HEIGHT = 758;
        private const int WIDTH = 1000;
    }
}
