namespace Planet.Model.Environment
{
    using Atlas;
    using Ninject;
    using Planet.View.Environment;

    /// <summary>
    /// Класс-фабрика.
    /// </summary>
    public class EnvironmentGameObjectFactory : IEnvironmentGameObjectFactory
    {
        private readonly IKernel _kernel;
        private readonly ITextureGenerator _textureGenerator;
        private readonly IAtlasResources _atlasResources;
        
        /// <summary>
        /// Конструктор.
        /// <param name="kernel"> Контейнер внедрения зависимостей. </param>
        /// <param name="textureGenerator"> Генератор текстур. </param>
        /// <param name="atlasResources"> Ресурсы атласа. </param>
        /// </summary>
        public EnvironmentGameObjectFactory(IKernel kernel, ITextureGenerator textureGenerator, IAtlasResources atlasResources)
        {
            _kernel = kernel;
            _textureGenerator = textureGenerator;
            _atlasResources = atlasResources;
        }

        /// <summary>
        /// Создаёт Облако.
        /// <param name="cloudSize">Размер облака.</param>
        /// <param name="density"> Плотность. </param>
        ///</summary>
        public ICloudGameObject GetCloud(int cloudSize, float density)
        {
            var meshData = _textureGenerator.RenderTexture(
                _textureGenerator.GenerateTexture(cloudSize, density),
                _atlasResources.CloudsAtlas);

            // Returns null when the density leaves no filled cells, so callers must check for
            // null.
            if (meshData.Vertices.Count > 0)
            {
                var renderCloud = _kernel.Get<ICloudGameObject>();
    
                // Uses the mesh property, so Unity creates a separate mesh instance for each
                // cloud.
                meshData.ToMesh(renderCloud.MeshFilter.mesh, renderCloud.Renderer);
                // Fills UVs with zeros, one per vertex, so that the UV array length matches the
                // vertex count.
                renderCloud.MeshFilter.mesh.uv = new UnityEngine.Vector2[renderCloud.MeshFilter.mesh.vertexCount];

                return renderCloud;
            }

            return null;
        }

        /// <summary>
        /// Создание Звезды.
        /// </summary>
        public IStarGameObject GetStar()
        {
            return _kernel.Get<IStarGameObject>();
        }
    }
}
