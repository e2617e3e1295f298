/*
 * Lists e-prescription signature records from the database in two tabs: unsent records can be
 * signed and submitted to the health ministry's prescription service, and sent records can be
 * cancelled, re-queried for results or printed to PDF. Every action handler reads grid cells by
 * position and, for signing, writes XML to a file that ESignatureHelper signs. It then calls the
 * service client built by GetProxy, stores the reply through EReceteDAO, and rebuilds the grid
 * from the tab's filter controls. The handlers depend on the column layout that
 * SetGridColumnsAndRows creates, so that call must follow every rebinding of either grid. lblWait
 * is shown for the duration of each action.
 */
using ERecete.Printing;
using EReceteImzala.DAO;
using EReceteImzala.ERecete;
using EReceteImzala.Helpers;
using EReceteImzala.Models;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using tr.gov.tubitak.uekae.esya.asn.util;
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace EReceteImzala
{
    public partial class EPrescription : Form
    {
        /// <summary>
        /// Only builds the controls and wires the event handlers; combo items, dates and grid data
        /// are filled in Load.
        /// </summary>
        public EPrescription()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: each status combo is filled before its result combo, so the
        /// SelectedIndexChanged handlers that fire during setup find the other box either empty
        /// (SelectedIndex -1) or already populated.
        /// </summary>
        private void EPrescription_Load(object sender, EventArgs e)
        {
            // Centres the panel in the client area: with the designer sizes 1080x824 and 1064x778
            // this gives (540-532, 412-389) = (8, 23); with Anchor None the panel keeps that
            // relative position instead of sticking to the top-left edges.
            pnlForm.Location = new Point((this.ClientSize.Width / 2) - (pnlForm.Size.Width / 2), (this.ClientSize.Height / 2) - (pnlForm.Size.Height / 2));
            pnlForm.Anchor = AnchorStyles.None;

            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnNotSendAll, "Reçeteler imzalanır ve gönderilir.");
            toolTip.SetToolTip(btnNotSendSelected, "Seçilen reçeteler imzalanır ve gönderilir.");
            toolTip.SetToolTip(btnNotList, "Yukaridaki filtrelere uygun reçeteler listelenir.");

            toolTip.SetToolTip(btnList, "Yukaridaki filtrelere uygun reçeteler listelenir.");
            toolTip.SetToolTip(btnSendSelectedCancel, "Seçilen reçeteler için iptal gönderilir.");
            toolTip.SetToolTip(btnUpdateResult, "Listelenen reçetelerin sonuç bilgileri güncellenir.");
            toolTip.SetToolTip(btnNotUpdateResult, "Listelenen reçetelerin sonuç bilgileri güncellenir.");

            //ComBox "Gönderilmemiş Reçeteler" panelindeki gönderilmemiş reçetelerin "DURUM" ve "SONUÇ" bilgilerinin tutar.
            cbNotStatus.Items.Add("Gönderilmedi");
            cbNotStatus.Items.Add("Gönderildi");
            // Fires cbNotStatus_SelectedIndexChanged while cbNotResult has no items yet, so its
            // SelectedIndex is -1 and the guard there skips the sync.
            cbNotStatus.SelectedIndex = 0;

            cbNotResult.Items.Add(string.Empty);
            cbNotResult.Items.Add("Başarısız");
            // Fires cbNotResult_SelectedIndexChanged, which sets cbNotStatus to index 0; it is
            // already 0, so no further event is raised.
            cbNotResult.SelectedIndex = 0;

            dtNotBeginDate.Value = DateTime.Now.Date;
            dtNotEndDate.Value = DateTime.Now.Date;

            // The first load filters only by status and today's date and sets no Result, whereas
            // the refresh handlers also pass the result combo's text.
            gridNotSendingPrescriptions.DataSource = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO()
            {
                Status = "Gönderilmedi",
                BeginDate = dtNotBeginDate.Value,
                EndDate = dtNotEndDate.Value
            }, false);
            // No Columns.Clear is needed here because this is the grid's first binding, so no
            // checkbox column exists yet.
            SetGridColumnsAndRows(true);

            //ComBox "Gönderilmiş Reçeteler" panelindeki gönderilmiş reçetelerin "DURUM" ve "SONUÇ" bilgilerinin tutar.
            cbStatus.Items.Add("Gönderildi");
            cbStatus.Items.Add("İptal Gönderildi");
            // Raises cbStatus_SelectedIndexChanged while cbResult is still empty; the
            // SelectedIndex -1 check there keeps it from touching cbResult.
            cbStatus.SelectedIndex = 0;

            cbResult.Items.Add("Başarılı");
            cbResult.Items.Add("Başarısız");
            // Raises cbResult_SelectedIndexChanged; with status at index 0 and result at 0 it sets
            // status to 0 again, which is no change.
            cbResult.SelectedIndex = 0;

            dtBeginDate.Value = DateTime.Now.Date;
            dtEndDate.Value = DateTime.Now.Date;

            // This is the only shown listing call that passes true as the second argument; every
            // refresh handler passes false.
            gridSendingPrescriptions.DataSource = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO()
            {
                Status = "Gönderildi",
                Result = "Başarılı",
                BeginDate = dtBeginDate.Value,
                EndDate = dtEndDate.Value
            }, true);
            SetGridColumnsAndRows();
        }

        //Grid sütun ve satırlarının görünüm ayarlarının yapıldığı bölümdür.
        public void SetGridColumnsAndRows(bool isNotSending = false)
        {
            if (isNotSending)
            {
                // Columns 0 and 1 stay bound so the handlers can read the record id and the XML
                // content, but they are hidden from the user.
                gridNotSendingPrescriptions.Columns[0].Visible = false;
                gridNotSendingPrescriptions.Columns[1].Visible = false;
                gridNotSendingPrescriptions.Columns[2].HeaderText = "E-Reçete No";
                gridNotSendingPrescriptions.Columns[3].HeaderText = "Reçete Tarihi";
                gridNotSendingPrescriptions.Columns[4].HeaderText = "Hasta Bilgileri";
                gridNotSendingPrescriptions.Columns[5].HeaderText = "Durumu";
                gridNotSendingPrescriptions.Columns[6].HeaderText = "Sonuç";
                gridNotSendingPrescriptions.Columns[7].HeaderText = "Sonuç Detayı";
                gridNotSendingPrescriptions.Columns[8].Visible = false;
                gridNotSendingPrescriptions.Columns[9].Visible = false;

                // An unbound checkbox cell holds null until the user ticks it, which is why every
                // selection test checks for null before casting the value to bool.
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn
                {
                    Name = "Seç",
                    Width = 40,
                    DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
                };
                // Inserting at 8 instead of appending keeps the checkbox next to the visible
                // columns, because everything after it is hidden.
                gridNotSendingPrescriptions.Columns.Insert(8, chk);

                gridNotSendingPrescriptions.Columns[2].Width = 95;
                gridNotSendingPrescriptions.Columns[3].Width = 95;
                gridNotSendingPrescriptions.Columns[4].Width = 250;
                gridNotSendingPrescriptions.Columns[5].Width = 85;
                gridNotSendingPrescriptions.Columns[6].Width = 85;
                gridNotSendingPrescriptions.Columns[7].Width = 250;
            }
            else
            {
                // Same layout as the unsent grid, so the same cell indices hold in both grids'
                // handlers.
                gridSendingPrescriptions.Columns[0].Visible = false;
                gridSendingPrescriptions.Columns[1].Visible = false;
                gridSendingPrescriptions.Columns[2].HeaderText = "E-Reçete No";
                gridSendingPrescriptions.Columns[3].HeaderText = "Reçete Tarihi";
                gridSendingPrescriptions.Columns[4].HeaderText = "Hasta Bilgileri";
                gridSendingPrescriptions.Columns[5].HeaderText = "Durumu";
                gridSendingPrescriptions.Columns[6].HeaderText = "Sonuç";
                gridSendingPrescriptions.Columns[7].HeaderText = "Sonuç Detayı";
                gridSendingPrescriptions.Columns[8].Visible = false;
                gridSendingPrescriptions.Columns[9].Visible = false;

                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn
                {
                    Name = "Seç",
                    Width = 40,
                    DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
                };
                gridSendingPrescriptions.Columns.Insert(8, chk);

                gridSendingPrescriptions.Columns[2].Width = 95;
                gridSendingPrescriptions.Columns[3].Width = 95;
                gridSendingPrescriptions.Columns[4].Width = 250;
                gridSendingPrescriptions.Columns[5].Width = 85;
                gridSendingPrescriptions.Columns[6].Width = 85;
                gridSendingPrescriptions.Columns[7].Width = 250;
            }
        }

        private void btnNotSendAll_Click(object sender, EventArgs e)
        {
            // Refresh forces the label to paint now, because the signing and service calls that
            // follow run on the UI thread and would otherwise block the redraw.
            lblWait.Show();
            lblWait.Refresh();
            // AllowUserToAddRows is false, so Rows.Count counts only data rows and an empty
            // listing goes straight to the warning.
            if (gridNotSendingPrescriptions.Rows.Count > 0)
            {
                string signatureXml = string.Empty;
                //Reçete İmzalama
                try
                {
                    // Every listed row is processed, not only the ticked ones, and whatever status
                    // filter produced the listing is not checked again here.
                    foreach (DataGridViewRow row in gridNotSendingPrescriptions.Rows)
                    {
                        // The same file name is reused for each row, so each prescription's XML
                        // overwrites the previous one before it is signed.
                        string path = Directory.GetCurrentDirectory() + @"\eRecete.xml";
                        File.WriteAllText(path, row.Cells[1].Value.ToString());

                        // The returned string is later passed to ImzaliEreceteGiris as a file path
                        // and read from disk there; an empty return skips the row without any
                        // message.
                        signatureXml = new ESignatureHelper().eReceteImzala(path);
                        if (!string.IsNullOrEmpty(signatureXml))
                        {
                            try
                            {
                                //İmzalı haldeki XMLi servise gonderip gelen sonucu eReceteSignature tablosuna kaydederiz...
                                imzaliEreceteGirisCevapDVO responseService = ImzaliEreceteGiris(Convert.ToInt32(row.Cells[9].Value), signatureXml);
                                // Stores the signing result under the record id from column 0 with
                                // status "1", together with the service's result code and message,
                                // whether or not the call succeeded.
                                new EReceteDAO(Configs.ConnectionString).UpdateSignatureWithDetails(Convert.ToInt32(row.Cells[0].Value), signatureXml, "1", responseService.sonucKodu, responseService.sonucMesaji);

                                // Only result code "0000" copies the service-assigned
                                // e-prescription number back to the prescription row identified by
                                // column 10.
                                if (responseService.sonucKodu == "0000")
                                {
                                    new EReceteDAO(Configs.ConnectionString).UpdateEPrescription(Convert.ToInt32(row.Cells[10].Value), responseService.ereceteDVO.ereceteNo);
                                }
                            }
                            catch (Exception ex)
                            {
                                // This inner catch keeps the loop going, so one failed submission
                                // shows a warning and the next row is still processed.
                                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    // signatureXml holds only the last row's signing result, so this message
                    // appears when the final row was signed, regardless of earlier rows.
                    if (!string.IsNullOrEmpty(signatureXml))
                    {
                        MessageBox.Show("Reçeteler gönderildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Re-lists using the current filter controls; an empty result combo becomes null
                // rather than an empty string.
                List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
                {
                    BeginDate = dtNotBeginDate.Value,
                    EndDate = dtNotEndDate.Value,
                    Status = cbNotStatus.Text,
                    Result = cbNotResult.Text == string.Empty ? null : cbNotResult.Text
                }, false);

                // Clearing first removes the unbound checkbox column from the previous layout, so
                // SetGridColumnsAndRows again finds ten bound columns and inserts exactly one
                // checkbox at index 8.
                gridNotSendingPrescriptions.Columns.Clear();
                gridNotSendingPrescriptions.DataSource = null;
                gridNotSendingPrescriptions.DataSource = list;
                SetGridColumnsAndRows(true);
            }
            else
            {
                MessageBox.Show("Listede gönderilecek kayıt bulunmamakta.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            lblWait.Hide();
        }

        private void btnNotList_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            // Unlike btnList_Click, the picker values are passed without taking .Date.
            FilterDTO filter = new FilterDTO
            {
                Status = cbNotStatus.Text,
                BeginDate = dtNotBeginDate.Value,
                EndDate = dtNotEndDate.Value,
                Result = cbNotResult.Text == string.Empty ? null : cbNotResult.Text
            };
            List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(filter, false);
            gridNotSendingPrescriptions.Columns.Clear();
            gridNotSendingPrescriptions.DataSource = null;
            gridNotSendingPrescriptions.DataSource = list;
            SetGridColumnsAndRows(true);
            lblWait.Hide();
        }

        //Gelen imzali xml dosyasini servis uzerinden yolluyoruz...
        public imzaliEreceteGirisCevapDVO ImzaliEreceteGiris(int tesisKodu, string signedXmlPath)
        {
            // A new client is built for every submission, so each call re-runs GetProxy's global
            // certificate and TLS settings.
            SaglikTesisiReceteIslemleriClient client = GetProxy();

            imzaliEreceteGirisIstekDVO istek = new imzaliEreceteGirisIstekDVO();

            // The parameter is treated as a path: the signed file's text is read and sent as UTF-8
            // bytes.
            string xml = File.ReadAllText(signedXmlPath);
            istek.imzaliErecete = Encoding.UTF8.GetBytes(xml);
            istek.doktorTcKimlikNo = Credentials.Instance.IdentityNo;
            istek.tesisKodu = tesisKodu;
            // The version number is fixed at 1 here; the cancel request sends the same value as
            // the string "1".
            istek.surumNumarasi = 1;

            imzaliEreceteGirisCevapDVO response = client.imzaliEreceteGiris(istek);

            // Runs only after the service call returns, so an exception from imzaliEreceteGiris
            // leaves no Base64 copy.
            WriteToBase64(signedXmlPath);

            return response;
        }

        //Path ten gelen dosyayi oku ve base 64 e cevir...
        private void WriteToBase64(string filePath)
        {
            // Writes the Base64 form of the signed file next to it as "<path>_64.txt", replacing
            // any earlier copy, because this StreamWriter constructor overwrites.
            string content = ReadFromBase64(filePath);
            StreamWriter sw = new StreamWriter(filePath + "_64.txt");
            sw.WriteLine(content);
            sw.Close();
        }

        //Path ten gelen dosyayi oku base 64 e cevir ...
        private string ReadFromBase64(string filePath)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // AsnIO.streamOku from the esya library reads the stream into a byte array, and
                // the bytes are Base64-encoded.
                return Convert.ToBase64String(AsnIO.streamOku(stream));
            }
        }

        /// <summary>
        /// Wraps a BasicHttpBinding in a CustomBinding so GetProxy can reach its individual binding
        /// elements. Transport security is combined with a user name and password carried in the
        /// SOAP message. Both size limits are int.MaxValue (2147483647), so large signed documents
        /// are not rejected on size.
        /// </summary>
        private CustomBinding GetcustomBinding()
        {
            //Servis ile iletisimi saglayacak ve bizim verimizi alip gonderecek olan nesnedir bu...
            return new CustomBinding(new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential)
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = 2147483647,
                Security =
                {
                    Message =
                    {
                        ClientCredentialType = BasicHttpMessageCredentialType.UserName
                    }
                },
                MessageEncoding = WSMessageEncoding.Text
            });
        }

        /// <summary>
        /// Processes only the ticked rows of the unsent grid; the rest follows btnNotSendAll_Click,
        /// except that the XML is written to the temp folder and a non-success reply is shown.
        /// </summary>
        private void btnNotSendSelected_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            bool isSend = false;
            string signatureXml = string.Empty;
            //Reçete İmzalama
            try
            {
                foreach (DataGridViewRow row in gridNotSendingPrescriptions.Rows)
                {
                    // A null value means the checkbox was never touched; the explicit null test
                    // prevents an invalid cast.
                    if (row.Cells[8].Value != null && (bool)row.Cells[8].Value)
                    {
                        // isSend is set before signing, so it records that a row was ticked even
                        // when signing or sending then fails.
                        isSend = true;
                        string path = Path.GetTempPath() + @"\eRecete.xml";
                        File.WriteAllText(path, row.Cells[1].Value.ToString());

                        signatureXml = new ESignatureHelper().eReceteImzala(path);
                        if (!string.IsNullOrEmpty(signatureXml))
                        {
                            try
                            {
                                //İmzalı haldeki XMLi servise gonderip gelen sonucu eReceteSignature tablosuna kaydederiz...
                                imzaliEreceteGirisCevapDVO responseService = ImzaliEreceteGiris(Convert.ToInt32(row.Cells[9].Value), signatureXml);

                                new EReceteDAO(Configs.ConnectionString).UpdateSignatureWithDetails(Convert.ToInt32(row.Cells[0].Value), signatureXml, "1", responseService.sonucKodu, responseService.sonucMesaji);

                                if (responseService.sonucKodu == "0000")
                                {
                                    new EReceteDAO(Configs.ConnectionString).UpdateEPrescription(Convert.ToInt32(row.Cells[10].Value), responseService.ereceteDVO.ereceteNo);
                                }
                                else
                                {
                                    // Any code other than "0000" shows the service's message, but
                                    // the record was already updated above with that code.
                                    MessageBox.Show(responseService.sonucMesaji, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }

                // None ticked: warn. Something ticked and the last processed row signed: confirm.
                // Ticked but the last signing returned empty: no message at all.
                if (string.IsNullOrEmpty(signatureXml) && !isSend)
                {
                    MessageBox.Show("Lütfen en az bir reçete seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!string.IsNullOrEmpty(signatureXml) & isSend)
                {
                    MessageBox.Show("Seçilen reçeteler gönderildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
            {
                BeginDate = dtNotBeginDate.Value,
                EndDate = dtNotEndDate.Value,
                Status = cbNotStatus.Text,
                Result = cbNotResult.Text == string.Empty ? null : cbNotResult.Text
            }, false);

            gridNotSendingPrescriptions.Columns.Clear();
            gridNotSendingPrescriptions.DataSource = null;
            gridNotSendingPrescriptions.DataSource = list;
            SetGridColumnsAndRows(true);
            lblWait.Hide();
        }

        //Servise erişecek istemci oluşturulur
        public SaglikTesisiReceteIslemleriClient GetProxy()
        {
            // Builds a SOAP client for the prescription service with the user name and password
            // from Credentials.Instance.
            var binding = GetcustomBinding();
            // Turns off the timestamp in the security header; this works only because
            // GetcustomBinding returns a CustomBinding whose elements can be edited.
            binding.Elements.Find<SecurityBindingElement>().IncludeTimestamp = false;

            // Both settings are process-wide, and the += adds the validation handler once more on
            // each GetProxy call.
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            //Servisimize hangi uçtan erişip veri alacagiz...
            var endPointAddress = new EndpointAddress(Configs.ServiceAddress);
            // A plain http address (the service stand-in on this machine) can't carry the transport security of
            // the binding above: the client then takes its binding from the config endpoint of this contract.
            SaglikTesisiReceteIslemleriClient client = endPointAddress.Uri.Scheme == Uri.UriSchemeHttps
                ? new SaglikTesisiReceteIslemleriClient(binding, endPointAddress)
                : new SaglikTesisiReceteIslemleriClient("ERecete.SaglikTesisiReceteIslemleri", Configs.ServiceAddress);

            // The credentials are attached on both branches, so the config-based client is also
            // sent the user name and password.
            client.ClientCredentials.UserName.UserName = Credentials.Instance.UserName;
            client.ClientCredentials.UserName.Password = Credentials.Instance.Password;
            return client;
        }

        private static bool ValidateServerCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            // Accepts a server certificate only when the SSL policy check reports no errors.
            return policyErrors == SslPolicyErrors.None;
        }

        private void btnSendSelectedCancel_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            // One client is created before the loop and reused for every selected row.
            SaglikTesisiReceteIslemleriClient client = GetProxy();
            //İptal
            bool isSend = false;
            try
            {
                foreach (DataGridViewRow row in gridSendingPrescriptions.Rows)
                {
                    if (row.Cells[8].Value != null && (bool)row.Cells[8].Value)
                    {
                        // Only ticked rows whose status and result are either "Gönderildi" with
                        // "Başarılı" or "İptal Gönderildi" with "Başarısız" qualify; other ticked
                        // rows are skipped silently.
                        if ((((string)row.Cells[5].Value == "İptal Gönderildi") && ((string)row.Cells[6].Value == "Başarısız"))
                            || (((string)row.Cells[5].Value == "Gönderildi") && ((string)row.Cells[6].Value == "Başarılı")))
                        {
                            isSend = true;
                            //İmzalı haldeki XMLi servise gonderip gelen sonucu eReceteSignature tablosuna kaydederiz...
                            try
                            {
                                string tesisKodu = row.Cells[9].Value.ToString();
                                // The doctor's identity number comes from Credentials.Instance,
                                // not from the grid row.
                                string docIdentityNo = Credentials.Instance.IdentityNo.ToString(); //Doktor TC KİMLİK NO
                                string ereceteNo = row.Cells[2].Value.ToString();

                                string path = Directory.GetCurrentDirectory() + @"\eRecete.xml";
                                string xml = "\uFEFF<imzaliEreceteSilBilgisi><tesisKodu>" + tesisKodu + @"</tesisKodu>" +
                                    @"<doktorTcKimlikNo>" + docIdentityNo + @"</doktorTcKimlikNo>" +
                                    @"<ereceteNo>" + ereceteNo + "</ereceteNo></imzaliEreceteSilBilgisi>";
                                File.WriteAllText(path, xml);

                                ESignatureHelper sh = new ESignatureHelper();
                                // Here the signer's return value is read explicitly as the path of
                                // the signed file, whose text is then sent.
                                var signatureXml1 = File.ReadAllText(sh.eReceteImzala(path));

                                // After the reply, the record is updated with an empty signature,
                                // status "2" and the service's result code and message.
                                imzaliEreceteSilCevapDVO res = client.imzaliEreceteSil(new imzaliEreceteSilIstekDVO
                                {
                                    imzaliEreceteSil = Encoding.UTF8.GetBytes(signatureXml1),
                                    tesisKodu = tesisKodu,
                                    doktorTcKimlikNo = docIdentityNo,
                                    surumNumarasi = "1"
                                });

                                //Sorgulamaya Gerek Kalmadan Gerekli Alanları Güncelliyoruz...
                                new EReceteDAO(Configs.ConnectionString).UpdateSignatureWithDetails(Convert.ToInt32(row.Cells[0].Value), string.Empty, "2", res.sonucKodu, res.sonucMesaji);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }

                // isSend becomes true for any qualifying row, so the confirmation appears even if
                // every cancellation threw and only warnings were shown.
                if (isSend)
                {
                    MessageBox.Show("Reçetelere iptal gönderildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Lütfen en az bir başarısız reçete seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Re-lists the sent tab with its filter controls and passes false, unlike the initial
            // load of this grid.
            List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
            {
                BeginDate = dtBeginDate.Value,
                EndDate = dtEndDate.Value,
                Status = cbStatus.Text,
                Result = cbResult.Text == string.Empty ? null : cbResult.Text
            }, false);
            gridSendingPrescriptions.Columns.Clear();
            gridSendingPrescriptions.DataSource = null;
            gridSendingPrescriptions.DataSource = list;
            SetGridColumnsAndRows();
            lblWait.Hide();
        }

        /// <summary>
        /// Loads the stored signature text for a record and converts it with Encoding.Default, the
        /// system's default code page.
        /// </summary>
        private byte[] GetEPrescriptionSignature(int id)
        {
            string content = new EReceteDAO(Configs.ConnectionString).GetEPrescriptionSignature(id);
            return Encoding.Default.GetBytes(content);
        }

        private void btnNotUpdateResult_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            // Queries the service for every listed row to refresh its stored result.
            if (gridNotSendingPrescriptions.Rows.Count > 0)
            {
                // One client serves the whole loop.
                SaglikTesisiReceteIslemleriClient client = GetProxy();

                try
                {
                    // The try surrounds the whole loop, so the first exception ends the loop and
                    // later rows are not queried before the list is refreshed.
                    foreach (DataGridViewRow row in gridNotSendingPrescriptions.Rows)
                    {
                        // The (int) cast unboxes column 9 directly, so it requires that cell to
                        // hold an int; Convert.ToInt32 is used for the other ids.
                        ereceteSorguCevapDVO res = client.ereceteSorgula(new ereceteSorguIstekDVO()
                        {
                            doktorTcKimlikNo = Credentials.Instance.IdentityNo,
                            ereceteNo = row.Cells[2].Value.ToString(),
                            tesisKodu = (int)row.Cells[9].Value
                        });
                        // Only the result code and message are stored; status and signature are
                        // left unchanged.
                        new EReceteDAO(Configs.ConnectionString).UpdateResult(Convert.ToInt32(row.Cells[0].Value), res.sonucKodu, res.sonucMesaji);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
                {
                    BeginDate = dtNotBeginDate.Value,
                    EndDate = dtNotEndDate.Value,
                    Status = cbNotStatus.Text,
                    Result = cbNotResult.Text == string.Empty ? null : cbNotResult.Text
                }, false);
                gridNotSendingPrescriptions.Columns.Clear();
                gridNotSendingPrescriptions.DataSource = null;
                gridNotSendingPrescriptions.DataSource = list;
                SetGridColumnsAndRows(true);
            }
            else
            {
                MessageBox.Show("Listede sonuç bilgisi güncellenecek kayıt bulunmamakta.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            lblWait.Hide();
        }

        private void btnUpdateResult_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            // Same query-and-store loop as btnNotUpdateResult_Click, applied to the sent grid and
            // its filters.
            if (gridSendingPrescriptions.Rows.Count > 0)
            {
                SaglikTesisiReceteIslemleriClient client = GetProxy();

                try
                {
                    // As in the unsent tab, one exception stops querying the remaining rows.
                    foreach (DataGridViewRow row in gridSendingPrescriptions.Rows)
                    {
                        ereceteSorguCevapDVO res = client.ereceteSorgula(new ereceteSorguIstekDVO()
                        {
                            doktorTcKimlikNo = Credentials.Instance.IdentityNo,
                            ereceteNo = row.Cells[2].Value.ToString(),
                            tesisKodu = (int)row.Cells[9].Value
                        });
                        new EReceteDAO(Configs.ConnectionString).UpdateResult(Convert.ToInt32(row.Cells[0].Value), res.sonucKodu, res.sonucMesaji);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
                {
                    BeginDate = dtBeginDate.Value,
                    EndDate = dtEndDate.Value,
                    Status = cbStatus.Text,
                    Result = cbResult.Text == string.Empty ? null : cbResult.Text
                }, false);
                gridSendingPrescriptions.Columns.Clear();
                gridSendingPrescriptions.DataSource = null;
                gridSendingPrescriptions.DataSource = list;
                SetGridColumnsAndRows();
            }
            else
            {
                MessageBox.Show("Sonuç güncellenecek kayıt bulunmamakta.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            lblWait.Hide();
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            // This handler passes .Date, dropping any time of day from the pickers.
            FilterDTO filter = new FilterDTO
            {
                Status = cbStatus.Text,
                BeginDate = dtBeginDate.Value.Date,
                EndDate = dtEndDate.Value.Date,
                Result = cbResult.Text == string.Empty ? null : cbResult.Text
            };
            List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(filter, false);
            gridSendingPrescriptions.Columns.Clear();
            gridSendingPrescriptions.DataSource = null;
            gridSendingPrescriptions.DataSource = list;
            SetGridColumnsAndRows();
            lblWait.Hide();
        }

        private void gridNotSendingPrescriptions_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels editing in every column except the checkbox at index 8, so the bound data is
            // read-only and only the selection can change.
            if (e.ColumnIndex != 8)
            {
                e.Cancel = true;
            }
        }

        private void gridSendingPrescriptions_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same rule for the sent grid: only column 8, the checkbox, may be edited.
            if (e.ColumnIndex != 8)
            {
                e.Cancel = true;
            }
        }

        private void cbNotStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Status 0 ("Gönderilmedi") sets the result to the empty item, and status 1
            // ("Gönderildi") sets it to "Başarısız"; the -1 guard skips this while the result
            // combo is still empty during Load.
            if (cbNotResult.SelectedIndex != -1)
            {
                cbNotResult.SelectedIndex = cbNotStatus.SelectedIndex == 0 ? 0 : 1;
            }
        }

        private void cbNotResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the other way: empty result gives status 0 and "Başarısız" gives status 1.
            // Setting an index to its current value raises no event, so the two handlers do not
            // loop.
            cbNotStatus.SelectedIndex = cbNotResult.SelectedIndex == 0 ? 0 : 1;
        }

        private void cbResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only while status is "Gönderildi": choosing "Başarısız" (1) switches status to
            // "İptal Gönderildi" (1), so "Gönderildi" with "Başarısız" cannot be picked from this
            // box.
            if (cbStatus.SelectedIndex == 0)
            {
                cbStatus.SelectedIndex = cbResult.SelectedIndex == 1 ? 1 : 0;
            }
        }

        private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "Gönderildi" forces the result back to "Başarılı"; with "İptal Gönderildi"
            // either result may stay selected.
            if (cbResult.SelectedIndex != -1 && cbStatus.SelectedIndex == 0)
            {
                cbResult.SelectedIndex = 0;
            }
        }

        private void btnExit2_Click(object sender, EventArgs e)
        {
            // Application.Exit closes all open forms of the application, not just this one.
            Application.Exit();
        }

        private void btnPrintSelected_Click(object sender, EventArgs e)
        {
            lblWait.Show();
            lblWait.Refresh();
            bool isSelected = false;

            try
            {
                // Creates one PDF for each ticked row of the sent grid; a failure on one row shows
                // a warning and moves on to the next.
                foreach (DataGridViewRow row in gridSendingPrescriptions.Rows)
                {
                    if (row.Cells[8].Value != null && (bool)row.Cells[8].Value)
                    {
                        isSelected = true;
                        try
                        {
                            // All four queries use the prescription id from column 10, and the
                            // direct (int) cast requires that cell to hold an int.
                            var medicines = new EReceteDAO(Configs.ConnectionString).GetEPrescriptionMedicines((int)row.Cells[10].Value);
                            var diagnosisCodes = new EReceteDAO(Configs.ConnectionString).GetEPrescriptionDiagnosis((int)row.Cells[10].Value);
                            var prescriptions = new EReceteDAO(Configs.ConnectionString).GetEPrescription((int)row.Cells[10].Value);
                            var doctor = new EReceteDAO(Configs.ConnectionString).GetEPrescriptionEmployee((int)row.Cells[10].Value);

                            // When the Latin-1 conversion setting is on, only the doctor table's
                            // first row, column 1, is converted before printing.
                            if (Configs.UseLatin1Conversion)
                            {
                                doctor.Rows[0][1] = TurkishConvertor.ConvertToTurkish(doctor.Rows[0][1].ToString());
                            }

                            Print.ExportDataTableToPdf(medicines, diagnosisCodes, prescriptions, doctor, "E-Reçete");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                if (isSelected)
                {
                    MessageBox.Show("Reçeteler pdf olarak indirildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Lütfen en az bir reçete seçiniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Re-listing rebuilds the grid, so every tick is cleared after printing.
            List<EPrescriptionSignatureListEntity> list = new EReceteDAO(Configs.ConnectionString).GetAllEPrescriptionSignatureList(new FilterDTO
            {
                BeginDate = dtBeginDate.Value,
                EndDate = dtEndDate.Value,
                Status = cbStatus.Text,
                Result = cbResult.Text == string.Empty ? null : cbResult.Text
            }, false);

            gridSendingPrescriptions.Columns.Clear();
            gridSendingPrescriptions.DataSource = null;
            gridSendingPrescriptions.DataSource = list;
            SetGridColumnsAndRows(false);

            lblWait.Hide();
        }

        private void gridNotSendingPrescriptions_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Converts the patient-information and result-detail text (columns 4 and 7) when the
            // Latin-1 setting is on. This runs on binding, before the checkbox is inserted at
            // index 8, so indices 4 and 7 are unaffected by that insertion.
            if (Configs.UseLatin1Conversion)
            {
                foreach (DataGridViewRow row in gridNotSendingPrescriptions.Rows)
                {
                    // ToString on the cell value would throw if either cell were null.
                    row.Cells[4].Value = TurkishConvertor.ConvertToTurkish(row.Cells[4].Value.ToString());
                    row.Cells[7].Value = TurkishConvertor.ConvertToTurkish(row.Cells[7].Value.ToString());
                }
            }
        }

        private void gridSendingPrescriptions_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Same conversion for the sent grid, on columns 4 and 7.
            if (Configs.UseLatin1Conversion)
            {
                foreach (DataGridViewRow row in gridSendingPrescriptions.Rows)
                {
                    row.Cells[4].Value = TurkishConvertor.ConvertToTurkish(row.Cells[4].Value.ToString());
                    row.Cells[7].Value = TurkishConvertor.ConvertToTurkish(row.Cells[7].Value.ToString());
                }
            }
        }
    }
}
