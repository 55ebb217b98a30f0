/*
 * Maps a function category to the annotation generator whose spacing fits it. Switch-like, data
 * and other categories get the base generator, sockets get tighter spacing, and smart-home
 * categories get wider, staggered rows. The factory holds no state and is reached only through
 * Instance, since its constructor is private. Each call builds a new generator from the given
 * orientation, description count and scaling factor.
 */
using System;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class AnnotationGeneratorFactory
    {
        #region Static properties

        public static AnnotationGeneratorFactory Instance { get; } =
            new AnnotationGeneratorFactory();

        #endregion

        #region Public members

        /// <summary>
        /// Gets the <see cref="AnnotationGenerator"/> for the provided
        /// <paramref name="functionCategory"/>.
        ///
        /// The <paramref name="orientation"/> determines whether the annotations need to
        /// be displayed in a horizontal or a vertical line.
        /// </summary>
        public AnnotationGenerator GetAnnotationGenerator(FunctionCategory functionCategory,
            ElementOrientations orientation, int totalCountOfDescriptions, double scalingFactor)
        {
            switch (functionCategory)
            {
                // Unknown is rejected like any unlisted value. Both paths throw
                // ArgumentOutOfRangeException, but only the default case also reports the actual
                // value.
                case FunctionCategory.Unknown:
                    throw new ArgumentOutOfRangeException("functionCategory");

                case FunctionCategory.Data:
                case FunctionCategory.Other:
                case FunctionCategory.Switch:
                case FunctionCategory.Dimmer:
                case FunctionCategory.SwitchPushButton:
                case FunctionCategory.SwitchKey:
                case FunctionCategory.SwitchElectronic:
                    // The generator constructors throw InvalidEnumArgumentException for an
                    // undefined orientation, so a bad orientation fails here as well.
                    return new AnnotationGenerator(orientation, totalCountOfDescriptions, scalingFactor);
                case FunctionCategory.Socket:
                    return new SocketAnnotationGenerator(orientation, totalCountOfDescriptions, scalingFactor);
                case FunctionCategory.FreeAtHome:
                case FunctionCategory.KNX:
                case FunctionCategory.RoomTemperatureController:
                    return new SmartHomeAnnotationGenerator(orientation, totalCountOfDescriptions, scalingFactor);
                default:
                    throw new ArgumentOutOfRangeException("functionCategory", functionCategory, null);
            }
        }
        #endregion

        #region Constructors / Destructors

        private AnnotationGeneratorFactory()
        {
        }

        #endregion
    }
}
