using System;
using Newtonsoft.Json.Serialization;

namespace ObreVio.B2E.UI
{
    /// <summary>
    /// The UI's JSON answers: a dictionary keyed by an enum writes each key under the name the views write
    /// for it (the enum's own ToString), which Json.NET does not always pick where one value has two names
    /// (037's enums carry the API's names and the UI's).
    /// </summary>
    public class ViewNameContractResolver : DefaultContractResolver
    {
        protected override JsonDictionaryContract CreateDictionaryContract(Type objectType)
        {
            var contract = base.CreateDictionaryContract(objectType);
            var keyType = contract.DictionaryKeyType;
            if (keyType != null && keyType.IsEnum)
                contract.DictionaryKeyResolver = name => Enum.Parse(keyType, name).ToString();
            return contract;
        }
    }
}
