/*
 * Builds search conditions as a tree that survives data-contract serialization: a leaf pairs a
 * criteria field with a string value under a criteria type, and the &, | and ~ operators wrap
 * existing conditions into And, Or and Not nodes. The setters are internal, so code outside this
 * assembly builds trees only through the public constructors and the operators.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Services.Document.Contracts.DTOs
{
    /// <summary>
    /// LeftObject and RightObject are typed object, so the serializer must be told that nested
    /// criteria and field enum values may appear in them.
    /// </summary>
    [KnownType(typeof(DocumentSearchCriteria))]
    [KnownType(typeof(Enums.CriteriaFields))]
    [DataContract]
    public class DocumentSearchCriteria
    {
        private object _LeftObject;

        [DataMember]
        public object LeftObject
        {
            get { return _LeftObject; }
            internal set { _LeftObject = value; }
        }

        private object _RightObject;

        [DataMember]
        public object RightObject
        {
            get { return _RightObject; }
            internal set { _RightObject = value; }
        }

        private Enums.CriteriaTypes _CriteriaType;

        [DataMember]
        public Enums.CriteriaTypes CriteriaType
        {
            get { return _CriteriaType; }
            internal set { _CriteriaType = value; }
        }

        /// <summary>
        /// Yields a Content, Include leaf whose value is an empty string.
        /// </summary>
        public DocumentSearchCriteria() : this(Enums.CriteriaFields.Content, Enums.CriteriaTypes.Include, string.Empty)
        { }

        public DocumentSearchCriteria(Enums.CriteriaFields field, Enums.CriteriaTypes criteriaType, string value)
            : this((object)field, criteriaType, (object)value)
        { }

        /// <summary>
        /// Shared by leaves, which hold a field and a string, and by operator nodes, which hold
        /// child criteria in both slots.
        /// </summary>
        private DocumentSearchCriteria(object leftObject, Enums.CriteriaTypes criteriaType, object rightObject)
        {
            LeftObject = leftObject;
            CriteriaType = criteriaType;
            RightObject = rightObject;
        }

        public static DocumentSearchCriteria operator &(DocumentSearchCriteria leftObject, DocumentSearchCriteria rightObject)
        {
            return new DocumentSearchCriteria(leftObject, Enums.CriteriaTypes.And, rightObject);
        }

        public static DocumentSearchCriteria operator |(DocumentSearchCriteria leftObject, DocumentSearchCriteria rightObject)
        {
            return new DocumentSearchCriteria(leftObject, Enums.CriteriaTypes.Or, rightObject);
        }

        public static DocumentSearchCriteria operator ~(DocumentSearchCriteria leftObject)
        {
            // A Not node keeps its single operand in LeftObject and leaves RightObject null.
            return new DocumentSearchCriteria(leftObject, Enums.CriteriaTypes.Not, null);
        }
    }
}
