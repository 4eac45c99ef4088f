/*
 * Extends the light view model with indicators shown in the viewport. Subclasses supply the
 * indicators and the way to reposition them, while this base shows, hides and removes them
 * together.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal abstract class IndicatorLightViewModelBase<T> : LightViewModelBase<T> where T : Light
    {
        private readonly Viewport3D _viewport3D;
        private bool _isShowed;

        protected abstract IEnumerable<LightIndicator> Indicators { get; }

        protected abstract void RefreshIndicatorsPosition();

        protected Viewport3D Viewport3D
        {
            get { return _viewport3D; }
        }

        internal IndicatorLightViewModelBase(T light, Viewport3D viewport3D)
            : base(light)
        {
            _viewport3D = viewport3D;
        }

        public bool IsShowed
        {
            get { return _isShowed; }
            set
            {
                _isShowed = value;
                foreach (LightIndicator indicator in Indicators)
                {
                    indicator.IsVisible = value;
                }
                // The refresh must come after the visibility change: an indicator ignores position
                // updates while hidden, so this places it once it is shown.
                RefreshIndicatorsPosition();
            }
        }

        internal override void Cleanup()
        {
            base.Cleanup();
            // Runs after the base cleanup and takes every indicator out of the viewport.
            foreach (LightIndicator indicator in Indicators)
            {
                indicator.Remove();
            }
        }
    }
}
