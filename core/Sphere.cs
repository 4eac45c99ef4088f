using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Dalrovio.Core
{
    /// <summary>
    /// A sphere around the origin, placed in the scene through its Transform.
    /// </summary>
    public class Sphere : UIElement3D
    {
        private const int Slices = 16;
        private const int Stacks = 8;

        private double _radius;

        public double Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                // An emissive material shows even where the scene has no light, or its lights are
                // switched off.
                Visual3DModel = new GeometryModel3D(CreateMesh(value), new EmissiveMaterial(Brushes.Yellow));
            }
        }

        private static MeshGeometry3D CreateMesh(double radius)
        {
            var mesh = new MeshGeometry3D();
            for (int stack = 0; stack <= Stacks; stack++)
            {
                double polar = Math.PI * stack / Stacks;
                for (int slice = 0; slice <= Slices; slice++)
                {
                    double azimuth = 2 * Math.PI * slice / Slices;
                    mesh.Positions.Add(new Point3D(radius * Math.Sin(polar) * Math.Cos(azimuth), radius * Math.Cos(polar),
                        radius * Math.Sin(polar) * Math.Sin(azimuth)));
                }
            }
            for (int stack = 0; stack < Stacks; stack++)
            {
                for (int slice = 0; slice < Slices; slice++)
                {
                    // Two counterclockwise triangles per quad, so that the outside is the front.
                    int upper = stack * (Slices + 1) + slice;
                    int lower = upper + Slices + 1;
                    mesh.TriangleIndices.Add(upper);
                    mesh.TriangleIndices.Add(upper + 1);
                    mesh.TriangleIndices.Add(lower);
                    mesh.TriangleIndices.Add(upper + 1);
                    mesh.TriangleIndices.Add(lower + 1);
                    mesh.TriangleIndices.Add(lower);
                }
            }
            return mesh;
        }
    }
}
