/*
 * Reads and updates e-prescription signature records by formatting SqlScripts templates with ids
 * and values into SQL text. Each query method calls GetConnection, runs one command on the shared
 * _connection and closes it in finally, so every call starts and ends with the connection closed.
 * The list query turns raw status and result codes into display text through GetStatus and
 * GetResult. FillFilter turns that same text back into codes, so the two mappings must stay in
 * step. The DataTable getters go through SelectQuery, which opens a connection of its own.
 */
using EReceteImzala.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace EReceteImzala.DAO
{
    class EReceteDAO : BaseDAO
    {
        public EReceteDAO(string connectionString) : base(connectionString)
        {

        }

        /// <summary>
        /// Returns the IMZALIRECETE column of the row selected by id; a missing row and a NULL
        /// column both give an empty string.
        /// </summary>
        public string GetEPrescriptionSignature(int id)
        {
            string xml = string.Empty;
            try
            {
                GetConnection();
                var cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;
                cmd.CommandText = 
                    String.Format(SqlScripts.GetEPrescriptionSignature, id);

                var reader = cmd.ExecuteReader();

                // If the query returns several rows, each one overwrites xml, so the last row read
                // wins.
                while (reader.Read())
                {
                    xml = reader["IMZALIRECETE"] != DBNull.Value ? (string)reader["IMZALIRECETE"] : string.Empty;                   
                }
            }
            catch
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
            }

            return xml;
        }

        /// <summary>
        /// Returns the signature rows for the identity number held in Credentials.Instance,
        /// narrowed by filter when one is given.
        /// </summary>
        public List<EPrescriptionSignatureListEntity> GetAllEPrescriptionSignatureList(FilterDTO filter = null, bool isFirst = false)
        {

            List<EPrescriptionSignatureListEntity> returnList = new List<EPrescriptionSignatureListEntity> ();
            // With isFirst set, the method returns an empty list without opening a connection or
            // running a query.
            if (isFirst)
            {
                return returnList;
            }
            try
            {
                GetConnection();
                var cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;

                cmd.CommandText =
                    String.Format(SqlScripts.GetSignatureListByDoctorId, Credentials.Instance.IdentityNo);

                // A null filter leaves the base query unchanged; otherwise FillFilter appends one
                // clause for each field that is set.
                if(filter != null)
                {
                    cmd.CommandText = FillFilter(cmd.CommandText, filter);
                }

                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // NULL columns fall back to defaults: 0 for ints, an empty string for text and
                    // DateTime.MinValue for the date, a value FillFilter also treats as no date.
                    // Status and result are stored as display text, so the entity never holds the
                    // raw codes.
                    EPrescriptionSignatureListEntity entity = new EPrescriptionSignatureListEntity
                    {
                        Id = reader["ID"] != DBNull.Value ? (int)reader["ID"] : 0,
                        PrescriptionWithoutSignature = reader["IMZASIZRECETE"] != DBNull.Value ? (string)reader["IMZASIZRECETE"] : string.Empty,
                        EPrescriptionNo = reader["ERECETENO"] != DBNull.Value ? (string)reader["ERECETENO"] : string.Empty,
                        EPrescriptionDate = reader["RECETETARIHI"] != DBNull.Value ? (DateTime)reader["RECETETARIHI"] : DateTime.MinValue,
                        Employee = reader["OZLUK"] != DBNull.Value ? (string)reader["OZLUK"] : string.Empty,
                        Status = reader["DURUM"] != DBNull.Value ? GetStatus((string)reader["DURUM"]) : string.Empty,
                        Result = reader["SONUC"] != DBNull.Value ? GetResult((string)reader["SONUC"]) : string.Empty,
                        ResultDetail = reader["SONUCDETAYI"] != DBNull.Value ? (string)reader["SONUCDETAYI"] : string.Empty,
                        InstitutionCode = reader["TESISKODU"] != DBNull.Value ? (int)reader["TESISKODU"] : 0,
                        EPrescriptionId = reader["ERECETEID"] != DBNull.Value ? (int)reader["ERECETEID"] : 0

                    };

                    returnList.Add(entity);
                }

                return returnList;
            }
            catch
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// Maps a status code to display text: "0" and "1" have their own text, and every other
        /// value, "2" included, becomes "İptal Gönderildi".
        /// </summary>
        public String GetStatus (string statusCode)
        {
            switch (statusCode)
            {
                case "0":
                    return "Gönderilmedi";

                case "1":
                    return "Gönderildi";

                default:
                    return "İptal Gönderildi";
            }
        }

        /// <summary>
        /// Only the exact code "0000" counts as "Başarılı"; any other code, the empty string
        /// included, gives "Başarısız".
        /// </summary>
        public String GetResult(string resultCode)
        {
            if (resultCode == "0000")
            {
                return "Başarılı";
            }

            return "Başarısız";
        }

        /// <summary>
        /// Writes status, result and result detail for record id. When xmlPath is non-empty, it
        /// also writes the signed XML read from that file and the current user name.
        /// </summary>
        public void UpdateSignatureWithDetails(int id, string xmlPath, string status,string resut,string resultDetail)
        {

            try
            {
                GetConnection();
                var cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;            

                // Single quotes are removed from the detail text rather than doubled like the
                // other values, so the stored detail never contains them.
                if (!String.IsNullOrEmpty(resultDetail))
                {
                    resultDetail = resultDetail.Replace("'", string.Empty);
                }

                // Only an exactly empty path selects UpdateSignatureWithoutXml, which gets neither
                // XML nor user name.
                if (xmlPath != string.Empty)
                {
                    // The whole file is read into memory and its quotes are doubled before it goes
                    // into the command text, so a'b becomes a''b.
                    string xml = File.ReadAllText(xmlPath).Replace("'", "''");

                    cmd.CommandText =
                        String.Format(SqlScripts.UpdateSignatureWithDetails, 
                        xml, EscapeLiteral(status), EscapeLiteral(resut), resultDetail,
                        EscapeLiteral(Credentials.Instance.UserName), id);
                }
                else
                {
                    cmd.CommandText =
                        String.Format(SqlScripts.UpdateSignatureWithoutXml,
                        EscapeLiteral(status), EscapeLiteral(resut), resultDetail, id);
                }
               

                cmd.ExecuteNonQuery();               
            }
            catch(Exception)
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// Updates only the result code and detail of record id, handling quotes the same way as
        /// UpdateSignatureWithDetails.
        /// </summary>
        public void UpdateResult(int id, string result, string resultDetail)
        {
            try
            {
                GetConnection();
                var cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;

                if (!String.IsNullOrEmpty(resultDetail))
                {
                    resultDetail = resultDetail.Replace("'", string.Empty);
                }

                cmd.CommandText =
                    String.Format(SqlScripts.UpdateResult, EscapeLiteral(result), resultDetail,id);

                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// Stores ePrescriptionNo for record id. String.Format renders a null number as an empty
        /// string.
        /// </summary>
        public void UpdateEPrescription(int id, string ePrescriptionNo)
        {
            try
            {
                GetConnection();
                var cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;

                if (!String.IsNullOrEmpty(ePrescriptionNo))
                {
                    ePrescriptionNo = ePrescriptionNo.Replace("'", "''");
                }

                cmd.CommandText =
                    String.Format(SqlScripts.UpdateEPrescription, ePrescriptionNo, id);

                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == System.Data.ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so it's
        /// becomes it''s. Null stays null, and String.Format renders it as an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends filter text to command in a fixed order: begin date, end date, status, result.
        /// Dates are written as yyyy-MM-dd HH:mm:ss.fff, and DateTime.MinValue counts as unset,
        /// just like null.
        /// </summary>
        public string FillFilter (string command, FilterDTO filter)
        {
            if (filter.BeginDate != null && filter.BeginDate != DateTime.MinValue)
            {
                command += String.Format(SqlScripts.AddBeginDateFilter, filter.BeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss.fff")); 
            }

            if (filter.EndDate != null && filter.EndDate != DateTime.MinValue)
            {
                command += String.Format(SqlScripts.AddEndDateFilter, filter.EndDate.Value.ToString("yyyy-MM-dd HH:mm:ss.fff"));

            }

            if (!string.IsNullOrWhiteSpace(filter.Status))
            {
                // Reverses GetStatus: "Gönderilmedi" gives 0, "Gönderildi" gives 1, and any other
                // non-blank text gives 2.
                int status = filter.Status == "Gönderilmedi" ? 0 :
                    filter.Status == "Gönderildi" ? 1 : 2;

                command += String.Format(SqlScripts.AddStatusFilter, status);
            }

            // Mirrors GetResult: "Başarılı" filters on code 0000, and any other text matches every
            // code except 0000.
            if (!string.IsNullOrWhiteSpace(filter.Result))
            {
                if (filter.Result == "Başarılı")
                {
                    command += String.Format(SqlScripts.AddResultFilter, "0000");
                }
                else
                {
                    command += String.Format(SqlScripts.AddNotEqualResultFilter, "0000");

                }
            }

            return command;
        }


        /// <summary>
        /// Runs query on a new SqlConnection built from _connectionString and returns all its rows
        /// in a DataTable.
        /// </summary>
        public DataTable SelectQuery(string query)
        {
            DataTable dt = new DataTable();
            GetConnection();
            SqlConnection connection = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand(query, connection);
            connection.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            
            adapter.Fill(dt);
            connection.Close();
            adapter.Dispose();

            return dt;
        }

        /// <summary>
        /// Each of the four getters below formats one SqlScripts template with id and returns the
        /// result of SelectQuery, which is an empty table when no rows match.
        /// </summary>
        public DataTable GetEPrescriptionMedicines(int id)
        {
            var query = String.Format(SqlScripts.GetEPrescriptionMedicines, id);
            return SelectQuery(query);
        }

        public DataTable GetEPrescriptionDiagnosis(int id)
        {
            var query = String.Format(SqlScripts.GetEPrescriptionDiagnosis, id);
            return SelectQuery(query);
        }

        public DataTable GetEPrescription(int id)
        {
            var query = String.Format(SqlScripts.GetEPrescription, id);
            return SelectQuery(query);
        }

        public DataTable GetEPrescriptionEmployee(int id)
        {
            var query = String.Format(SqlScripts.GetEPrescriptionEmployee, id);
            return SelectQuery(query);
        }
    }
}
