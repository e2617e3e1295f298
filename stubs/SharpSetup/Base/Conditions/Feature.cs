// Stand-in for SharpSetup's feature conditions: the features of the installer package and their state.
using System.Collections.Generic;

namespace SharpSetup.Base.Conditions
{
    public class Feature
    {
        public Feature(string id)
        {
            Id = id;
            State = FeatureState.Local;
        }

        public string Id { get; private set; }
        public FeatureState State { get; set; }
    }

    public class FeatureCollection
    {
        private readonly Dictionary<string, Feature> _features = new Dictionary<string, Feature>();

        /// <summary>A feature not named before is Local, as a default install leaves it.</summary>
        public Feature this[string id]
        {
            get
            {
                Feature feature;
                if (!_features.TryGetValue(id, out feature))
                    _features[id] = feature = new Feature(id);
                return feature;
            }
        }
    }
}
