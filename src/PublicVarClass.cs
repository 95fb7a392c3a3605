/*
 * Holds the program's shared static state for choosing points and sending positions, and moves
 * that state between fields, the registry and a serial port. The port name is found once, when the
 * class is first used, by asking WMI for serial ports. send formats the current x, y and a fields
 * as ASCII text and writes them to that port. loadSetting reads offsets, origin, scale and the
 * stored password hash from a per-user registry key, creating the key and writing the current
 * field value for any missing entry. savesettings and savePassword write fields back to that same
 * key, so loadSetting has to run before them.
 */
using MathNet.Numerics.Interpolation;
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class PublicVarClass
    {

        public static bool AutoChangePointSelected = true;
        public static bool InvalidPoints = false;
        public static bool isAuto;
        public static int x0 = 10;
        public static int y0 = 10;
        public static int xCoef;
        public static int yCoef;
        public static int x;
        public static int y;
        /// <summary>
        /// Runs during type initialization, so the WMI query happens once; an empty string means no
        /// matching port was found.
        /// </summary>
        public static string ports = getPortAutomatic();
        public static int xOffset;
        public static int yOffset;
        public static System.Drawing.Point pointB ;
        public static System.Drawing.Point pointC ;
        public static System.Drawing.Point pointD;
        public static int a;
        public static int numberOfPoints;
        public static bool pointBDetermined = false;
        public static bool pointCDetermined = false;
        public static bool pointDDetermined = false;
        public static double scale = 1;
        /// <summary>
        /// Stored form of the password: MD5 applied twice, where the 32 uppercase hex characters of
        /// the first digest are the input of the second. loadSetting replaces it with the registry
        /// value when one exists.
        /// </summary>
        public static string pass = CalculateMD5Hash(CalculateMD5Hash("123456"));



        public static string getPortAutomatic()
        {


            // Win32_SerialPort lists the serial devices known to WMI; the first whose lowercased
            // caption contains the fixed text wins, and its DeviceID (a name such as COM3) is
            // returned.
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
            var ports = searcher.Get().Cast<System.Management.ManagementBaseObject>().ToList();

            foreach (var port in ports)
            {
                if (port["caption"].ToString().ToLower().Contains("arduino"))
                {
                    return port["DeviceID"].ToString();
                }
            }

            return "";



        }

        public static string CalculateMD5Hash(string input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // ASCII encoding turns each non-ASCII character into '?', so inputs that differ only
            // in such characters hash the same.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);


            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // X2 gives two uppercase hex digits per byte, so the 16-byte digest becomes 32
                // characters; byte 0x0A becomes "0A".
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static void loadSetting()
        {
            try
            {
                // Opened writable because missing entries are written back below.
                RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Wow6432Node\Calrivel", true);
                if (rkApp == null)
                {
                    rkApp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Wow6432Node\Calrivel");

                }


                object ofsx = rkApp.GetValue("xofs");

                object ofsy = rkApp.GetValue("yofs");
                object x = rkApp.GetValue("xO");

                object y = rkApp.GetValue("yO");

                object port = rkApp.GetValue("port");
                object pass = rkApp.GetValue("data");
                object scale1 = rkApp.GetValue("scale");

                // Every entry follows one rule: when it is absent, the field's current value is
                // stored as a string; when it is present, it is parsed into the field. A value
                // that does not parse throws and jumps to the catch, and the fields after it keep
                // their current values.
                if (ofsx == null)
                {
                    rkApp.SetValue("xofs", xOffset.ToString());
                }
                else
                {
                    xOffset = Convert.ToInt32(ofsx.ToString());
                }

                if (ofsy == null)
                {
                    rkApp.SetValue("yofs", yOffset.ToString());
                }
                else
                {
                    yOffset = Convert.ToInt32(ofsy.ToString());
                }

                if (x == null)
                {
                    rkApp.SetValue("xO", x0.ToString());
                }
                else
                {
                    x0 = Convert.ToInt32(x.ToString());
                
                }
                
                if (y == null)
                {
                    rkApp.SetValue("yO", y0.ToString());

                }
                else
                {
                    y0 = Convert.ToInt32(y.ToString());
                

                }
                if (pass == null)
                {
                    rkApp.SetValue("data", PublicVarClass.pass);

                }
                else
                {
                    PublicVarClass.pass = pass.ToString();


                }

                if (scale1 == null)
                {
                    rkApp.SetValue("scale", PublicVarClass.scale.ToString());

                }
                else
                {
                    PublicVarClass.scale = Convert.ToDouble(scale1.ToString());


                }
                rkApp.Close();


            }
            catch
            {

                MessageBox.Show("Cannot load data.");


            }


        }

        /// <summary>
        /// Assumes loadSetting already created the key. If the key is absent, OpenSubKey returns
        /// null and a message says that the settings were not saved.
        /// </summary>
        public static void savesettings()
        {
            try
            {
                RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Wow6432Node\Calrivel", true);
                rkApp.SetValue("xofs", xOffset.ToString());
                rkApp.SetValue("yofs", yOffset.ToString());

                rkApp.SetValue("xO", x0.ToString());

                rkApp.SetValue("yO", y0.ToString());

                // Writes the port name that getPortAutomatic found at type initialization.
                rkApp.SetValue("port", PublicVarClass.ports);
                rkApp.SetValue("scale", scale.ToString());
                rkApp.Close();

            }
            catch
            {
                MessageBox.Show("Cannot save settings.");


            }


        }

        public static void savePassword()
        {
            try
            {
                RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Wow6432Node\Calrivel", true);
                // Stores the pass field exactly as it is, so whatever hash form it holds is what
                // loadSetting will read back.
                rkApp.SetValue("data", PublicVarClass.pass);
                rkApp.Close();

            }
            catch
            {
                MessageBox.Show("Cannot Save Password");
                


            }

        }


        /// <summary>
        /// Builds the text command, giving each value a sign and at least three digits. With x=5,
        /// y=-12 and a=0 the result is "x=+005y=-012a=+000"; values above 999 keep all their
        /// digits, so x=1234 gives "x=+1234".
        /// </summary>
        private static String convertToString( int x, int y, int a)
        {

            String request = "";
            if (x < 0) { request = request + "x=" + String.Format("{0:D3}", x); }
            else { request = request + "x=+" + String.Format("{0:D3}", x); }

            if (y < 0) { request = request + "y=" + String.Format("{0:D3}", y); }
            else { request = request + "y=+" + String.Format("{0:D3}", y); }

            if (a < 0) { request = request + "a=" + String.Format("{0:D3}", a); }
            else { request = request + "a=+" + String.Format("{0:D3}", a); }



            
            

            
            return request;
        }


        private static byte[] convertToBytes(int[] ar)
        {

            // Four bytes per int, copied in the machine's memory byte order.
            Byte[] returnValue = new Byte[ar.Length * 4];
            System.Buffer.BlockCopy(ar, 0, returnValue, 0, returnValue.Length);
            return returnValue;


        }

        private static int[] decode(byte [] bts)
        {

            
            // Each group of four bytes becomes one int in the machine's byte order; an 8-byte
            // input gives two ints.
            Int32[] returnValue = new Int32[bts.Length / 4];
            System.Buffer.BlockCopy(bts, 0, returnValue, 0, bts.Length);

            return returnValue;
        }

        private static Byte[] GetBytes(String str)
        {
            // Two bytes per UTF-16 char, copied straight from the char array with no encoding
            // step; the length is also printed to the console.
            Byte[] bytes = new Byte[str.Length * sizeof(Char)];
            Console.WriteLine(bytes.Length);
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }




        /// <summary>
        /// Opens a fresh port at 115200 8N1 for each command and closes it afterwards, also when the
        /// write fails. An empty or absent port name makes Open throw, which shows the message.
        /// </summary>
        public static void send()
        {

            try
            {
                using (SerialPort sp = new SerialPort(ports, 115200, Parity.None, 8, StopBits.One))
                {
                    if (!sp.IsOpen)
                    {

                        sp.Open();
                        // The shared x, y and a fields are read at this moment, so they must hold
                        // the wanted position before send is called.
                        String st = convertToString(x,y,a);
                        byte[] req = System.Text.Encoding.ASCII.GetBytes(st);
                        sp.Write(req, 0, req.Length);
                    }



                     if (sp.IsOpen)
                     {

                        sp.Close();
                     }
                }

            }
            catch
            {
                MessageBox.Show("Cannot Send data.");
            }



        }





    }
}
