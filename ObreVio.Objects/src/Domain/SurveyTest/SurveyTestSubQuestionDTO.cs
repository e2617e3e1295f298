using System.Collections.Generic;

namespace ObreVio.Objects.Domain.SurveyTest
{
    /// <summary>
    /// A survey sub-question; its answer choices arrive either as the three delimited text fields
    /// below or as SubChoiceList.
    /// </summary>
    public class SurveyTestSubQuestionDTO : IHRDTO
    {
        /// <summary>
        /// The list starts empty rather than null, so callers can add choices or iterate without a
        /// null check.
        /// </summary>
        public SurveyTestSubQuestionDTO()
            => SubChoiceList = new List<SurveyTestChoiceDTO>(); //alt soru seçenekleri açıklama ve puanları için tanımlanan listedir

        public long SubQuestionId { get; set; }
        public int SubSurveyTestId { get; set; } //alt sorunun bağlı olduğu testin id si
        public string SubHtmlDesc { get; set; }//alt sorunun açıklaması
        public int? SubQuestionOrder { get; set; }//alt sorunun sırası
        public int? SubQuestionTypeId { get; set; }//alt sorunun tipi
        public double? SubWeight { get; set; }//alt sorunun puanı
        public long? SubGroupId { get; set; }//alt soru grubu
        public int? SubDuration { get; set; }//alt sorunun süresi
        public bool? SubIsMandatory { get; set; }//alt soru için cevap zorunlu kontrolü
        public int? SubParentChoiceId { get; set; }//alt sorunun bağlı olduğu soru cevap id si

        /*Alt soru şıkarı şeklinde soru girilirken Javascript üzerinden aşağıdaki alanlar anlamlı bir text olarak set edilerek
         * alt soru kaydı esnasında tablodaki alanlara kaydedilir..*/
        public string SubChoiceArray { get; set; }//sorunun cevap şıklarını text desc 
        public string SubChoiceComplaintArray { get; set; }//sorunun cevap şıklarını şikayet değeri
        public string SubChoiceScoreArray { get; set; }//sorunun cevap şıklarını alaacağı puanlar
        /// <summary>
        /// Identifies one sub-question even before it has a database id, so its choices can be tied
        /// back to it.
        /// </summary>
        public long SubUID { get; set; }//alt soruların anlamlı olması için her bir alt sorunun kendisine ait unique id si

        public List<SurveyTestChoiceDTO> SubChoiceList { get; set; }
    }
}
