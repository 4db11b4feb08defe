namespace Planet.Model.Environment
{
    /// <summary>
    /// Two-dimensional simplex noise: a smooth value that changes gradually with the position and is
    /// the same every time for the same position. The result is scaled to 0..1, so a cloud cell
    /// with little noise (near 0) is the one that gets filled.
    /// </summary>
    public static class PerlinSimplexNoise
    {
        private static readonly float F2 = 0.5f * ((float)System.Math.Sqrt(3.0) - 1f);
        private static readonly float G2 = (3f - (float)System.Math.Sqrt(3.0)) / 6f;

        /// <summary>
        /// The twelve gradient directions of the classic simplex noise, of which 2D noise uses x and
        /// y.
        /// </summary>
        private static readonly int[][] Gradients =
        {
            new[] {1, 1}, new[] {-1, 1}, new[] {1, -1}, new[] {-1, -1},
            new[] {1, 0}, new[] {-1, 0}, new[] {1, 0}, new[] {-1, 0},
            new[] {0, 1}, new[] {0, -1}, new[] {0, 1}, new[] {0, -1}
        };

        /// <summary>
        /// A fixed shuffle of 0..255, repeated once so that lookups need no wrapping.
        /// </summary>
        private static readonly int[] Permutation = CreatePermutation();

        /// <summary>
        /// The noise at (x, y), between 0 and 1.
        /// </summary>
        public static float noise(float x, float y)
        {
            // Skew the input space to find the simplex (triangle) that holds the point.
            float s = (x + y) * F2;
            int i = FastFloor(x + s);
            int j = FastFloor(y + s);
            float t = (i + j) * G2;
            float x0 = x - (i - t);
            float y0 = y - (j - t);

            // The second corner is the lower or upper triangle of the skewed square.
            int i1 = x0 > y0 ? 1 : 0;
            int j1 = x0 > y0 ? 0 : 1;

            float x1 = x0 - i1 + G2;
            float y1 = y0 - j1 + G2;
            float x2 = x0 - 1f + 2f * G2;
            float y2 = y0 - 1f + 2f * G2;

            int ii = i & 255;
            int jj = j & 255;
            int gi0 = Permutation[ii + Permutation[jj]] % 12;
            int gi1 = Permutation[ii + i1 + Permutation[jj + j1]] % 12;
            int gi2 = Permutation[ii + 1 + Permutation[jj + 1]] % 12;

            float n = Corner(gi0, x0, y0) + Corner(gi1, x1, y1) + Corner(gi2, x2, y2);

            // The sum of the three corners lies within -1..1 after scaling by 70.
            float value = (70f * n + 1f) * 0.5f;
            return value < 0f ? 0f : value > 1f ? 1f : value;
        }

        private static float Corner(int gradient, float x, float y)
        {
            float t = 0.5f - x * x - y * y;
            if (t < 0f)
            {
                return 0f;
            }
            t *= t;
            return t * t * (Gradients[gradient][0] * x + Gradients[gradient][1] * y);
        }

        private static int FastFloor(float value)
        {
            int truncated = (int)value;
            return value < truncated ? truncated - 1 : truncated;
        }

        private static int[] CreatePermutation()
        {
            var values = new int[256];
            for (int k = 0; k < values.Length; k++)
            {
                values[k] = k;
            }

            // A fixed seed, so the noise field is the same on every run and every device.
            var random = new System.Random(1);
            for (int k = values.Length - 1; k > 0; k--)
            {
                int swap = random.Next(k + 1);
                int value = values[k];
                values[k] = values[swap];
                values[swap] = value;
            }

            var permutation = new int[512];
            for (int k = 0; k < permutation.Length; k++)
            {
                permutation[k] = values[k & 255];
            }
            return permutation;
        }
    }
}
