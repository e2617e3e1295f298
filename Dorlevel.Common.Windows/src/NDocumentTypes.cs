/*
 * Numbers a fixed set of lowercase document file extensions with the values 1 to 19, one member
 * per extension.
 */
namespace Dorlevel.Common.Windows
{
    public enum NDocumentTypes
    {
        doc = 1,
        docx = 2,
        log = 3,
        msg = 4,
        odt = 5,
        pages = 6,
        rtf = 7,
        tex = 8,
        txt = 9,
        csv = 10,
        xlsx = 11,
        pps = 12,
        ppt = 13,
        pptx = 14,
        sdf = 15,
        xml = 16,
        pdf = 17,
        xlr = 18,
        xls = 19
    }
}
