/*
 * Returns custom column definitions as an array inside a service call result; the empty and list
 * constructors report Succeed with an empty message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class GetCustomColumnsResult : NServiceCallResult
    {
        private CustomColumn[] _customColumnList;

        [DataMember]
        public CustomColumn[] CustomColumnList
        {
            get { return _customColumnList; }
            set { _customColumnList = value; }
        }

        /// <summary>
        /// CustomColumnList stays null here even though the status is Succeed.
        /// </summary>
        public GetCustomColumnsResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public GetCustomColumnsResult(List<CustomColumn> columnList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // ToArray takes a copy, so the caller can keep changing its list; a null list throws
            // NullReferenceException.
            CustomColumnList = columnList.ToArray();
        }

        public GetCustomColumnsResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
