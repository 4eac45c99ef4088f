/*
 * Moves the camera along the world axes one step at a time and can put it back where it stood when
 * the view model was built.
 */
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class CameraPositionViewModel : CameraXyzControlViewModelBase
    {
        private readonly Point3D _stockPosition;

        public CameraPositionViewModel(ProjectionCamera camera) : base(camera)
        {
            _stockPosition = camera.Position;
        }

        /// <summary>
        /// Adding a vector to a point shifts it: (0, 0, 5) stepped by 1 on X gives (1, 0, 5), while
        /// LookDirection stays as it was.
        /// </summary>
        protected override void ApplyXMovement(double step)
        {
            Camera.Position += new Vector3D(step, 0, 0);
        }

        protected override void ApplyYMovement(double step)
        {
            Camera.Position += new Vector3D(0, step, 0);
        }

        protected override void ApplyZMovement(double step)
        {
            Camera.Position += new Vector3D(0, 0, step);
        }

        protected override void Reset()
        {
            Camera.Position = _stockPosition;
        }

        protected override Point3D RawCoords
        {
            get { return Camera.Position; }
        }
    }
}
