using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A glass pane: a thin sheet of glass that joins its neighbours like iron bars do.
    /// </summary>
    public class GlassPane : IronBars
    {
        public GlassPane(byte id) : base(id, BlockMaterial.Glass)
        {
            IsTranslucent = false;
        }
    }
}
