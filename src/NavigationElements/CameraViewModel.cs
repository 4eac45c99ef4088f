/*
 * Groups three controls built on one ProjectionCamera, so changes made through any of them act on
 * the same camera object.
 */
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    /// <summary>
    /// The rotation, position and direction controls of one camera.
    /// </summary>
    internal class CameraViewModel
    {
        private readonly CameraRotationViewModel _cameraRotationViewModel;
        private readonly CameraPositionViewModel _cameraPositionViewModel;
        private readonly CameraDirectionViewModel _cameraDirectionViewModel;

        public CameraRotationViewModel CameraRotationViewModel
        {
            get { return _cameraRotationViewModel; }
        }

        public CameraPositionViewModel CameraPositionViewModel
        {
            get { return _cameraPositionViewModel; }
        }

        public CameraDirectionViewModel CameraDirectionViewModel
        {
            get { return _cameraDirectionViewModel; }
        }

        /// <summary>
        /// The position and direction controls record the camera's values in their constructors, so
        /// their resets return to the state the camera had when this object was built, not to any
        /// later state.
        /// </summary>
        public CameraViewModel(ProjectionCamera camera)
        {
            _cameraRotationViewModel = new CameraRotationViewModel(camera);
            _cameraPositionViewModel = new CameraPositionViewModel(camera);
            _cameraDirectionViewModel = new CameraDirectionViewModel(camera);
        }
    }
}
