/*
 * A serializable photo with raw image bytes, a name, an id and an optional upload date; the
 * employee profile models hold photos as strings instead.
 */
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Main
{
    #region " PHOTO MODEL "
    [Serializable]
    public class PhotoDTO : IHRDTO
    {
        #region " PROPERTIES "
        #region " DOCUMENT "

        public byte[] Image { get; set; }

        public string Name { get; set; }   

        public int Id { get; set; }

        #endregion

        public DateTime? UploadDate { get; set; }


        #endregion
    }
    #endregion
}
