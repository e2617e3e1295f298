/*
 * Defines the database access contract for the DAO layer. Every operation takes complete SQL text
 * plus an optional schema name, and returns a bool, a single raw value or an existence check. An
 * enum names the two database kinds.
 */
namespace EReceteImzala.DAO
{
    /// <summary>
    /// Members carry explicit values, so their integer form stays 0 and 1 even if members are
    /// reordered or new ones are added.
    /// </summary>
    internal enum DBTypeEnum
    {
        SqlServer = 0,
        Oracle = 1
    }

    /// <summary>
    /// The signatures accept only finished SQL text, with no separate parameter values, so callers
    /// build each statement, for example from a SqlScripts template, before calling.
    /// </summary>
    internal interface IBaseDAO
    {
        /// <summary>
        /// Test bağlantı metodu. Opsiyonele şema ismi gönderilebilir.
        /// </summary>
        /// <param name="schema">Şema ismi</param>
        bool TestConnection(string schema = null);

        /// <summary>
        /// uploadStatement ile gelen her insert,update ve delete işlemlerinde connection açıp kapatan method
        /// </summary>
        /// <param name="sqlStatement">Çalışacak Sql metni</param>
        /// <param name="schema">Şema ismi</param>
        /// <returns>SQL sonucuna göre true,false dönecek</returns>
        bool ExecuteSqlStatement(string sqlStatement, string schema = null);

        /// <summary>
        /// Bir kayıdın varlığını sorgulayan method
        /// </summary>
        /// <param name="sqlStatement">Sorgu</param>
        /// <param name="schema">Şema ismi</param>
        bool IsExistInDB(string sqlStatement, string schema = null);

        /// <summary>
        /// insert,update ve delete sorguları için kullanılan method
        /// </summary>
        /// <param name="sqlStatement">Sorgu</param>
        /// <param name="schema">Şema ismi</param>
        /// <returns>SQL sonucuna göre true,false dönecek</returns>
        bool ExecuteDDLStatement(string sqlStatement, string schema = null);

        /// <summary>
        /// Tek satır,tek sütunu geçen sorguları çalıştıran method
        /// </summary>
        /// <param name="sqlStatement">Sorgu</param>
        /// <param name="schema">Şema ismi</param>
        /// <returns>Objecte casting edilmemiş SQL sonucu dönecektir</returns>
        object GetScalar(string sqlStatement, string schema = null);
    }
}
