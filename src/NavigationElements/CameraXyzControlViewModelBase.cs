using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    /// <summary>
    /// Base for the step controls that act on the scene's camera.
    /// </summary>
    internal abstract class CameraXyzControlViewModelBase : XyzControlViewModelBase
    {
        private readonly ProjectionCamera _camera;

        protected ProjectionCamera Camera
        {
            get { return _camera; }
        }

        internal CameraXyzControlViewModelBase(ProjectionCamera camera)
        {
            _camera = camera;
        }
    }
}
