/*
 * Wraps one WPF light for the UI so it can be switched off and on, and titles it by its type.
 */
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal abstract class LightViewModelBase<T> : LightViewModel where T : Light
    {
        private readonly Color _stockColor;
        private readonly T _light;
        private bool _isEnabled = true;

        protected T Light
        {
            get { return _light; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // Black adds no light, which disables it. The color read at construction is
                // restored when the light is enabled again.
                _light.Color = value ? _stockColor : Colors.Black;
            }
        }

        internal LightViewModelBase(T light)
        {
            _light = light;
            _stockColor = light.Color;
        }

        public string Title
        {
            get { return typeof(T).Name; }
        }
    }
}
