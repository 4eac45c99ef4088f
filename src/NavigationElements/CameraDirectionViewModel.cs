/*
 * Steps the camera's look direction one axis at a time and resets it to the direction read when
 * the view model was built.
 */
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class CameraDirectionViewModel : CameraXyzControlViewModelBase
    {
        private readonly Vector3D _stockLookDirection;

        public CameraDirectionViewModel(ProjectionCamera camera) : base(camera)
        {
            _stockLookDirection = camera.LookDirection;
        }

        /// <summary>
        /// Adds the step to X of the vector without normalizing: (0, 0, -1) stepped by 0.5 becomes
        /// (0.5, 0, -1), which turns the view and also lengthens the vector.
        /// </summary>
        protected override void ApplyXMovement(double step)
        {
            Camera.LookDirection += new Vector3D(step, 0, 0);
        }

        protected override void ApplyYMovement(double step)
        {
            Camera.LookDirection += new Vector3D(0, step, 0);
        }

        protected override void ApplyZMovement(double step)
        {
            Camera.LookDirection += new Vector3D(0, 0, step);
        }

        protected override void Reset()
        {
            Camera.LookDirection = _stockLookDirection;
        }

        protected override Point3D RawCoords
        {
            get { return (Point3D)Camera.LookDirection; }
        }
    }
}
