/*
 * A form whose whole job runs from a timer. Form1_Load starts a 1500 ms timer. On the second tick
 * the handler stops the timer, creates the working folders, runs imzala once and ends the process.
 * imzala signs the prescription XML under Constants.TEMP. It then reads the signed file's bytes
 * and, using the ISLEM and METOD fields from the settings file, chooses which ReceteIslemleri call
 * receives them. All progress is traced through ESignHelper's log.
 */
using mediesign.Helper;
using mediesign.utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.certificate.validation;
using tr.gov.tubitak.uekae.esya.api.certificate.validation.policy;
using tr.gov.tubitak.uekae.esya.api.certificate.validation.provider.revocation;
using tr.gov.tubitak.uekae.esya.api.certificate.validation.store;
using tr.gov.tubitak.uekae.esya.api.common.util;
using tr.gov.tubitak.uekae.esya.api.crypto;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;
using tr.gov.tubitak.uekae.esya.api.crypto.util;
using tr.gov.tubitak.uekae.esya.api.dbbasedsigning;
using tr.gov.tubitak.uekae.esya.api.signature;
using tr.gov.tubitak.uekae.esya.api.signature.config;
using tr.gov.tubitak.uekae.esya.asn.x509;
using IO = System.IO;
namespace mediesign
{
    public class Form1 : Form
    {
        private Timer timer1;
        /// <summary>
        /// Counts Tick events. The run happens when it reaches 2, about three seconds after Load.
        /// </summary>
        private int timer_count = 0;
        private ESignHelper es = new ESignHelper();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The log is cleared before the first entry, so each launch leaves only its own trace.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            es.clearLogs();
            es.WriteLog("Form1() Init çalıştı.");
        }

        /// <summary>
        /// Returns false only when signing throws or yields an empty result. The outcome of the
        /// ReceteIslemleri call is not part of the return value. An ISLEM other than
        /// RECETEISLEMLERI, or a METOD that matches no branch, sends nothing and still returns
        /// true.
        /// </summary>
        public Boolean imzala()
        {
            es.WriteLog("İmzalama fonksiyonu başlatıldı.");
            bool sucess = true;
            string imzalanmisXML = "";
            SignHelper sh = new SignHelper();
            es.WriteLog("SignHelper nesnesi oluştu");
            try
            {
                // The returned string is used below as the path of the signed file.
                imzalanmisXML = sh.eReceteImzala(Constants.TEMP + "\\erecete.xml");
            }
            catch (Exception ee)
            {
                es.WriteLog("İmzalama fonksiyonunda hata oluştu. Hata Mesajı: " + ee.Message.ToString());
                es.WriteResultFile("İmzalama fonksiyonunda hata oluştu. Hata Mesajı: " + ee.Message.ToString());
                sucess = false;
            }

            // This also covers a signing exception, since imzalanmisXML then keeps its initial "".
            if (!string.IsNullOrEmpty(imzalanmisXML))
            {
                string DOKTORTC = es.getDOKTORTC();
                string TESISKODU = es.getTESISKODU();
                string PASS = es.getPASS();
                string ISLEM = es.getISLEM();
                string METOD = es.getMETOD();
                // These are the signed file's raw bytes, passed to ReceteIslemleri without
                // encoding.
                byte[] bytes = dosyadanBase64Oku(imzalanmisXML);
                if (ISLEM == Constants.RECETEISLEMLERI)
                {                    
                    ReceteIslemleri ris = new ReceteIslemleri();
                    if (METOD == Constants.EKLE)
                    {
                        ris.ekle(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                    else if (METOD == Constants.SIL)
                    {
                        ris.sil(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                    else if (METOD == Constants.SORGU)
                    {
                        ris.sorgula(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                    else if (METOD == Constants.TANIEKLE)
                    {
                        ris.taniekle(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                    else if (METOD == Constants.ACIKLAMAEKLE)
                    {
                        ris.aciklamaekle(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                    else if (METOD == Constants.ILACACIKLAMAEKLE)
                    {
                        ris.ilacaciklamaekle(DOKTORTC, PASS, bytes, TESISKODU);
                    }
                }

            }
            else
            {
                es.WriteLog("İmzalı dosya oluşturulamadı.");
                sucess = false;
            }
            return sucess;

        }

        /// <summary>
        /// Creates TEMP, LISANS and CONFIG when missing. It must run before imzala because the
        /// input XML and sonuc.txt are under TEMP.
        /// </summary>
        public void createDirectories()
        {
            if (!IO.Directory.Exists(Constants.TEMP))
            {
                IO.DirectoryInfo Dir = IO.Directory.CreateDirectory(Constants.TEMP);
            }
            if (!IO.Directory.Exists(Constants.LISANS))
            {
                IO.DirectoryInfo Dir = IO.Directory.CreateDirectory(Constants.LISANS);
            }

            if (!IO.Directory.Exists(Constants.CONFIG))
            {
                IO.DirectoryInfo Dir = IO.Directory.CreateDirectory(Constants.CONFIG);
            }

        }

        private byte[] dosyadanBase64Oku(String filePath)
        {
            IO.FileStream fStream = new IO.FileStream(filePath, IO.FileMode.Open, IO.FileAccess.Read);
            byte[] data = tr.gov.tubitak.uekae.esya.asn.util.AsnIO.streamOku(fStream);
            return data;
        }

        public void dosyayaYaz(string path, string text)
        {
            IO.TextWriter tw = new IO.StreamWriter(path);
            tw.WriteLine(text);
            tw.Close();
        }

        /// <summary>
        /// Deletes the settings file and both prescription files when present, and skips any that
        /// do not exist.
        /// </summary>
        public void removeFiles()
        {
            //dosyalar
            if (IO.File.Exists(Constants.EIMZA))
            {
                IO.File.Delete(Constants.EIMZA);
            }

            if (IO.File.Exists(Constants.ERECETE))
            {
                IO.File.Delete(Constants.ERECETE);
            }
            if (IO.File.Exists(Constants.IMZALIERECETE))
            {
                IO.File.Delete(Constants.IMZALIERECETE);
            }
        }

        /// <summary>
        /// The first tick only counts. Environment.Exit(0) ends the process with code 0 whatever
        /// sonuc holds, so the result is reported only through the log and sonuc.txt.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer_count++;
            es.WriteLog("Timer tick " + timer_count);
            if (timer_count >= 2)
            {
                es.WriteLog("Timer tick count 2 ");
                timer1.Stop();
                createDirectories();
                bool sonuc = imzala();
                Environment.Exit(0);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // 1500 ms per tick, so the work starts on the second tick at roughly 3 seconds.
            timer1.Interval = 1500;
            timer1.Start();
            es.WriteLog("Form1_Load() çalıştı.Timer 1.5 saniye ayarlandı.");
        }

        /// <summary>
        /// Reads the same bytes as dosyadanBase64Oku but returns them as a Base64 string.
        /// </summary>
        public string base64str(String filePath)
        {
            IO.FileStream fStream = new IO.FileStream(filePath,
                                        IO.FileMode.Open, IO.FileAccess.Read);
            byte[] data = tr.gov.tubitak.uekae.esya.asn.util.AsnIO.streamOku(
                                                                    fStream);
            string base64str = System.Convert.ToBase64String(data);
            return base64str;
        }


        /// <summary>
        /// The timer was created inside components, so disposing the container also releases the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the timer and wires Tick and Load. Without the Load hookup, Form1_Load would
        /// never start the timer and nothing would run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 261);
            this.Name = "Form1";
            this.Text = "Calletor E İmzacı";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
