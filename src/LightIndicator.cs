/*
 * Marks a light's position in the 3D scene with a sphere added to the given viewport. The owner
 * sets its visibility and position; moves take effect only while the sphere is visible, and Remove
 * takes it back out of the viewport.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Dalrovio.Core;

namespace Dalrovio.UI
{
    internal class LightIndicator
    {
        private readonly Viewport3D _viewport3D;
        private readonly Sphere _sphere;

        internal bool IsVisible
        {
            set { _sphere.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        internal Point3D Position
        {
            set
            {
                // While the sphere is collapsed, moves are dropped. The constructor's assignment
                // below therefore sets no transform, and the owner must set Position again after
                // showing the sphere.
                if (_sphere.Visibility == Visibility.Visible)
                {
                    _sphere.Transform = new TranslateTransform3D(value.X, value.Y, value.Z);
                }
            }
        }

        internal LightIndicator(Viewport3D viewport3D, bool isReducedSize, Point3D position)
        {
            _viewport3D = viewport3D;
            var camera = (ProjectionCamera)viewport3D.Camera;
            // Radius is the sum of the camera's coordinates over 60, floored at 1. A camera at
            // (0,0,120) gives 2, or 0.67 when reduced.
            double radius = (camera.Position.X + camera.Position.Y + camera.Position.Z) / 60;
            if (radius < 1)
            {
                radius = 1;
            }
            if (isReducedSize)
            {
                radius /= 3;
            }
            _sphere = new Sphere { Radius = radius, Visibility = Visibility.Collapsed };
            Position = position;
            _viewport3D.Children.Add(_sphere);
        }

        internal void Remove()
        {
            _viewport3D.Children.Remove(_sphere);
        }
    }
}
