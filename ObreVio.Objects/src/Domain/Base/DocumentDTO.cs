/*
 * Carries a stored document's metadata and, optionally, its bytes: audit stamps, group, file type,
 * paths, storage kind, length, content, description, file name and identifiers.
 */
using System;

namespace ObreVio.Objects.Domain.Base

{
    [Serializable]
    public class DocumentDTO : IHRDTO
    {
        #region Common Properties


        public DateTime? UpdateDate { get; set; }
        public int? UpdatedBy { get; set; }
        /// <summary>
        /// InsertedBy is required as an int, while UpdatedBy and both dates are nullable, so a
        /// record that was never updated can leave them null.
        /// </summary>
        public int InsertedBy { get; set; }
        public DateTime? InsertDate { get; set; }

        #endregion



        public DocumentGroupDTO DocumentGroup { get; set; }
        public int? DocumentGroupId { get; set; }
        public string FileType { get; set; }
        public string EditPath { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// StorageTypeDisplay and EID have getters only and no initializer, so on this class they
        /// always return null.
        /// </summary>
        public string StorageTypeDisplay { get; }

        public ObreVio.Objects.Enums.DocStorageTypeEnum StorageType { get; set; }
        /// <summary>
        /// StorageType and InternalStorageType are separate properties, and the class does not
        /// convert between them.
        /// </summary>
        public byte InternalStorageType { get; set; }

        /// <summary>
        /// Set independently of Content; nothing here keeps it equal to Content.Length.
        /// </summary>
        public int ContentLength { get; set; }

        public byte[] Content { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public int TableTypeId { get; set; }
        public string WindowsCode { get; set; }
        public int Id { get; set; }
        public DateTime? DocumentDate { get; set; }

        public string EID { get; }
    }
}
