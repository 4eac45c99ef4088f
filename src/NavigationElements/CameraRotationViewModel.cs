/*
 * Rotates a ProjectionCamera about the world X, Y or Z axis by step amounts from the base class
 * (Step reports 1, and the WPF rotation angle is in degrees) and records each forward rotation.
 * That record drives both the per-axis angle totals in RawCoords and Reset, which undoes the
 * rotations from newest to oldest.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace Dalrovio.UI.NavigationElements
{
    internal class CameraRotationViewModel : CameraXyzControlViewModelBase
    {
        public CameraRotationViewModel(ProjectionCamera camera) : base(camera) { }

        protected override void ApplyXMovement(double step)
        {
            ApplyRotation(new Vector3D(1, 0, 0), step);
        }

        protected override void ApplyYMovement(double step)
        {
            ApplyRotation(new Vector3D(0, 1, 0), step);
        }

        protected override void ApplyZMovement(double step)
        {
            ApplyRotation(new Vector3D(0,0,1), step);
        }

        protected override void Reset()
        {
            // Reversing in place makes undo run newest first, which matters because rotations do
            // not commute; the list is cleared afterwards, so the reordering is not kept.
            _appliedTransforms.Reverse();
            foreach (var transform in _appliedTransforms)
            {
                // Passing false keeps these undo rotations out of the list being enumerated, since
                // adding to it during the foreach would throw.
                ApplyRotation(transform.Axis, -transform.Angle, updateRotationStack: false);
            }
            _appliedTransforms.Clear();
        }

        protected override Point3D RawCoords
        {
            get
            {
                // Sums signed angles per axis, so rotations X+1, X+1, Y-1 give (2, -1, 0).
                double x = 0, y = 0, z = 0;
                foreach (var transform in _appliedTransforms)
                {
                    if (transform.Axis.X > 0)
                    {
                        x += transform.Angle;
                    }
                    if (transform.Axis.Y > 0)
                    {
                        y += transform.Angle;
                    }
                    if (transform.Axis.Z > 0)
                    {
                        z += transform.Angle;
                    }
                }
                return new Point3D(x, y, z);
            }
        }

        private void ApplyTransform(Transform3D transform3D)
        {
            // A group receives the rotation as a new last child; otherwise the rotation is
            // multiplied onto the end of the existing matrix.
            if (Camera.Transform is Transform3DGroup)
            {
                ((Transform3DGroup)Camera.Transform).Children.Add(transform3D);
                return;
            }
            ((MatrixTransform3D)Camera.Transform).Matrix *= transform3D.Value;
        }

        private void ApplyRotation(Vector3D vector3D, double angle, bool updateRotationStack = true)
        {
            var rotation = new AxisAngleRotation3D(vector3D, angle);
            ApplyTransform(new RotateTransform3D { Rotation = rotation });
            if (updateRotationStack)
            {
                _appliedTransforms.Add(rotation);
            }
        }
    
        private readonly List<AxisAngleRotation3D> _appliedTransforms = new List<AxisAngleRotation3D>();
        private const double RotationStep = 1;

        protected override double Step
        {
            get { return RotationStep; }
        }
    }
}
