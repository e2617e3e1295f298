namespace HR.Rest.Core.Models.Common
{
    /// <summary>
    /// One filter condition: field, value, comparison operator and joining operator, all as raw
    /// strings. Interpretation happens elsewhere.
    /// </summary>
    public class QueryClause
    {
        /// <summary>
        /// Tabloda bulunan alan
        /// </summary>
        public string LeftStatement { get; set; }

        /// <summary>
        /// Karşılaştırılacak değer
        /// </summary>
        public string RightStatement { get; set; }

        /// <summary>
        /// Karşılaştırma Operandı ('EQ'- eşit, 'NEQ'- eşit değil, 'GT'-büyük, 'LT'-küçük, 'GTEQ'-büyük eşit, 'LTEQ'-küçük eşit, 'LIKE'-içeriyor, 'NLIKE'-içermiyor)
        /// </summary>
        public string ExpressionOperand { get; set; }

        /// <summary>
        /// Mantıksal Operand ('AND'-ve, 'OR'-veya);
        /// </summary>
        public string LogicalOperand { get; set; }
    }
}
