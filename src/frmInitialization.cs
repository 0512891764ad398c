/*
 * Shows a borderless splash form that prepares the application's data files before the rest of the
 * program continues. On load it makes sure the base directory exists and writes a license file if
 * none is present. It downloads the ping services list only when no local copy exists, moving the
 * progress bar forward between steps. Blocking work and short pauses run through Task.Run so the
 * UI thread can repaint, and each of the two paths ends by setting DialogResult.OK and closing.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using xmlrpc_ping_tool.Common;
using xmlrpc_ping_tool.Entities;
using xmlrpc_ping_tool.Services;
using xmlrpc_ping_tool.Utils;

namespace xmlrpc_ping_tool
{
    public partial class frmInitialization : Form
    {
        public frmInitialization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler is async void because it is an event handler; after each await it resumes
        /// on the WinForms UI thread, so the progress bar can be updated directly.
        /// </summary>
        private async void frmInitialization_Load(object sender, EventArgs e)
        {
            progressBar1.Value = 10;
            string baseDir = Globals.ApplicationBasePath;
            if (!System.IO.Directory.Exists(baseDir))
            {
                System.IO.Directory.CreateDirectory(baseDir);
            }

            // The pause runs on a thread-pool thread, which lets the bar repaint at 10 before the
            // next step.
            await Task.Run(() => {
                System.Threading.Tasks.Task.Delay(100).Wait();
            });

            progressBar1.Value = 40;

            await Task.Run(() => {
                geenrateLicenseFile();
            });


            await Task.Run(() => {
                System.Threading.Tasks.Task.Delay(100).Wait();
            });


            progressBar1.Value = 50;
            // An existing services file skips the download entirely: the bar jumps from 50 to 100
            // and the form closes after a one-second pause.
            if ( System.IO.File.Exists(Globals.PingServicesJsonFilePath))
            {
                progressBar1.Value = 100;
                await Task.Run(() => {
                    System.Threading.Tasks.Task.Delay(1000).Wait();
                });

                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

        
            progressBar1.Value = 70;


            await Task.Run(() => {
                System.Threading.Tasks.Task.Delay(100).Wait();
            });

            //download file from url

            await Task.Run(() => {
                // Download errors are caught inside this call, so the form still reaches 100 and
                // closes with OK even when no file was written.
                downloadAndSavePingServicesList();
            });

            progressBar1.Value = 90;

            await Task.Run(() => {
                System.Threading.Tasks.Task.Delay(100).Wait();
            });

            progressBar1.Value = 100;

            await Task.Run(() => {
                System.Threading.Tasks.Task.Delay(1000).Wait();
            });


            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The download blocks on Result, but only on the thread-pool thread supplied by the
        /// caller's Task.Run. Any failure is written to the console, and the file write is skipped.
        /// </summary>
        private void downloadAndSavePingServicesList()
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    byte[] fileBytes = client.GetByteArrayAsync(Globals.UpdatedPingServicesRemoteJsonFile).Result;
                    System.IO.File.WriteAllBytes(Globals.PingServicesJsonFilePath, fileBytes);
                    Console.WriteLine("File downloaded successfully.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Download failed: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// A license record is created only when the license file is absent, so an existing file is
        /// never overwritten here. The machine id and username are still read on every run.
        /// </summary>
        private void geenrateLicenseFile()
        {
            DeviceUtil deviceUtil = new DeviceUtil();
            string deviceId = deviceUtil.GetMachineId();
            string username = deviceUtil.GetUsername();

            if (!System.IO.File.Exists(Globals.LicenseJsonFilePath))
            {
                GarneMexLicense licenseInfo = new GarneMexLicense();
                licenseInfo.Username = username;
                licenseInfo.MachineId = deviceId;
                licenseInfo.ProductKey = new HashUtil().GenerateProductKey(username, deviceId);
                licenseInfo.CreatedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                //write in file
                try
                {
                    string json = JsonConvert.SerializeObject(licenseInfo, Formatting.Indented);
                    new FileWriter().write_content(Globals.LicenseJsonFilePath, json);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Write failed: " + ex.Message);
                }
            }
        }
    }
}
