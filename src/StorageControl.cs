/*
 * Wraps an XNA storage device. It chooses a device with the system selector, reads slot dates,
 * reads and writes the settings file, and loads or saves game data through a Rijndael CryptoStream
 * with a PNG thumbnail per slot. Each operation opens the container by waiting on the async
 * handle, then disposes it. storageFlag tells screens that a device is ready and slot dates are
 * current: SelectStorage, LoadGameData and SaveGameData clear it, and GetFileDates sets it, so
 * callers poll it to learn when work is done.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Maison
{
    public class StorageControl
    {
        public bool storageFlag;

        public bool storageSelect;

        public StorageDevice storageDevice;

        /// <summary>
        /// One entry per slot from 0 to ContainerNum; DateTime.MinValue marks an empty slot.
        /// </summary>
        public DateTime[] fileDate = new DateTime[Setting.ContainerNum + 1];

        /// <summary>
        /// With no connected device the selector opens and the work goes on in GetStorageDevice;
        /// otherwise the dates are read again at once. playerindex must have a value.
        /// </summary>
        public void SelectStorage(PlayerIndex? playerindex)
        {
            storageFlag = false;

            if (storageDevice == null || !storageDevice.IsConnected)
            {
                storageDevice = null;
                // Display the storage device selector
                try
                {
                    // Any exception from showing the selector is dropped, leaving storageFlag
                    // false so callers can ask again.
                    StorageDevice.BeginShowSelector(playerindex.Value, GetStorageDevice, null);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (storageDevice != null && storageDevice.IsConnected)
                {
                    GetFileDates();
                }
            }
        }

        /// <summary>
        /// Selector callback. If nothing connected was chosen, storageFlag stays false.
        /// </summary>
        public void GetStorageDevice(IAsyncResult result)
        {
            // Save the player's chosen storage device
            storageDevice = StorageDevice.EndShowSelector(result);

            if (storageDevice != null && storageDevice.IsConnected)
            {
                GetFileDates();
            }
            
            storageSelect = false;
            
        }

        /// <summary>
        /// Blocks until the container opens, then reads each slot's date from its file name.
        /// </summary>
        private void GetFileDates()
        {
            IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

            // Wait until an action is taken
            result.AsyncWaitHandle.WaitOne();
            // Open the container
            StorageContainer container = storageDevice.EndOpenContainer(result);
            // Close the wait handle.
            result.AsyncWaitHandle.Close();

            for (int i = 0; i < Setting.ContainerNum + 1; i++)
            {
                // For slot 3 the pattern is S03_*; only the first match is used.
                string[] fileName = container.GetFileNames("S" + i.ToString("00") + "_*");
                if (fileName.Length > 0)
                {
                    // The text between the first and second underscore is parsed as ticks, so a
                    // name S03_500_x gives 500 ticks.
                    fileDate[i] = new DateTime(long.Parse(fileName[0].Split('_')[1]));
                }
                else
                {
                    fileDate[i] = DateTime.MinValue;
                }
            }

            container.Dispose();
            storageSelect = false;

            // Set last, so a caller polling it sees the dates complete.
            storageFlag = true;
        }

        /// <summary>
        /// Returns null when no device is connected, when the slot has no PNG, or when the image
        /// does not read.
        /// </summary>
        public Texture2D GetScreenShot(int num, GraphicsDevice gd)
        {
            Texture2D tex = null;

            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

                // Wait until an action is taken
                result.AsyncWaitHandle.WaitOne();
                // Open the container
                StorageContainer container = storageDevice.EndOpenContainer(result);
                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                if (container.FileExists("S" + num.ToString("00") + ".png"))
                {
                    // The file was checked just above, so OpenOrCreate here opens it for reading.
                    Stream fileStream = container.OpenFile("S" + num.ToString("00") + ".png", FileMode.OpenOrCreate, FileAccess.Read);
                    try
                    {
                        tex = Texture2D.FromStream(gd, fileStream);
                    }
                    catch (Exception)
                    {
                        tex = null;
                    }

                    fileStream.Close();
                }

                container.Dispose();
            }

            return tex;
        }

        /// <summary>
        /// A file that reads replaces the whole MyProperty object; with no device or no file,
        /// nothing changes.
        /// </summary>
        public void LoadPropertyData()
        {
            if (storageDevice != null && storageDevice.IsConnected)
            {
                PropertyData data;
                
                IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

                // Wait until an action is taken
                result.AsyncWaitHandle.WaitOne();
                // Open the container
                StorageContainer container = storageDevice.EndOpenContainer(result);
                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                if (container.FileExists(Setting.PropertyDataName))
                {
                    XmlSerializer serializer =
                    new XmlSerializer(typeof(PropertyData));

                    Stream file = container.OpenFile(Setting.PropertyDataName,
                                                     FileMode.OpenOrCreate,FileAccess.Read);
                    try
                    {
                        data = (PropertyData)serializer.Deserialize(file);

                        Maison.MyProperty = data;
                    }
                    catch (Exception)
                    {
                        // A settings file that does not read leaves the settings as they are.
                    }

                    file.Close();
                }
                container.Dispose();
            }
        }

        /// <summary>
        /// Any old file is deleted, then the current settings are written to a new one.
        /// </summary>
        public void SavePropertyData()
        {
            if (storageDevice != null && storageDevice.IsConnected)
            {

                IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

                // Wait until an action is taken
                result.AsyncWaitHandle.WaitOne();
                // Open the container
                StorageContainer container = storageDevice.EndOpenContainer(result);
                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                if (container.FileExists(Setting.PropertyDataName))
                {
                    container.DeleteFile(Setting.PropertyDataName);
                }

                Stream file = container.CreateFile(Setting.PropertyDataName);

                XmlSerializer serializer = new XmlSerializer(typeof(PropertyData));
                    serializer.Serialize(file, Maison.MyProperty);
                file.Close();

                container.Dispose();
            }
        }

        /// <summary>
        /// storageFlag is cleared first and set again only by GetFileDates at the end, which the
        /// read-failure path skips.
        /// </summary>
        public void LoadGameData(int num)
        {
            storageFlag = false;

            if (storageDevice != null && storageDevice.IsConnected)
            {
                GameData data;

                IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

                // Wait until an action is taken
                result.AsyncWaitHandle.WaitOne();
                // Open the container
                StorageContainer container = storageDevice.EndOpenContainer(result);
                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                // Slot files carry ticks in their names, so they are found by pattern and only the
                // first match is read.
                string[] fileName = container.GetFileNames("S" + num.ToString("00") + "_*");
                if (fileName.Length > 0)
                {

                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));

                    Stream file = container.OpenFile(fileName[0],
                                                     FileMode.OpenOrCreate, FileAccess.Read);
                    // Slots are decrypted with Setting.SaKey and Setting.SaIV, the same pair
                    // SaveGameData uses to encrypt.
                    SymmetricAlgorithm myRijndael = new RijndaelManaged();
                    try
                    {
                        ICryptoTransform decryptor = myRijndael.CreateDecryptor(Setting.SaKey, Setting.SaIV);
                        using (CryptoStream cryptStream = new CryptoStream(file,
                                                                           decryptor,
                                                                           CryptoStreamMode.Read))
                        {

                            data = (GameData)serializer.Deserialize(cryptStream);
                            // The loaded parts are copied one by one into the existing MyGameData,
                            // not by swapping the object.
                            Maison.MyGameData.mansion = data.mansion;
                            Maison.MyGameData.maouData = data.maouData;
                            Maison.MyGameData.agents = data.agents;
                            Maison.MyGameData.addAgents = data.addAgents;
                            Maison.MyGameData.eventLog = data.eventLog;
                            Maison.MyGameData.eventDatas = data.eventDatas;
                            Maison.MyGameData.InGameErasedMonster = data.InGameErasedMonster;

                            Maison.TempData.viewMoney = data.mansion.money;
                        }
                    }
                    catch (Exception)
                    {
                        // A save that does not decrypt or read is left as it is, and storageFlag
                        // stays false so the game does not start.
                        file.Close();
                        container.Dispose();
                        return;
                    }
                    finally
                    {
                        if (myRijndael != null)
                            myRijndael.Dispose();
                    }


                    
                    // Temporary data is rebuilt only after a read succeeds, then the loaded
                    // maouData is padded to the current table sizes.
                    Maison.TempData.ClearData();
                    Maison.TempData.CalkMonsterSpawn();

                    file.Close();

                    Maison.MyGameData.maouData.CheckLoadedData();
                }
                container.Dispose();

                GetFileDates();
            }
        }

        /// <summary>
        /// The old slot file is deleted and a new one written; its name carries the current ticks,
        /// which GetFileDates reads back as the slot date.
        /// </summary>
        public void SaveGameData(int num, RenderTarget2D renderTarget)
        {
            storageFlag = false;

            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result = storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);

                // Wait until an action is taken
                result.AsyncWaitHandle.WaitOne();
                // Open the container
                StorageContainer container = storageDevice.EndOpenContainer(result);
                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                string[] fileName = container.GetFileNames("S" + num.ToString("00") + "_*");
                if (fileName.Length > 0)
                {
                    container.DeleteFile(fileName[0]);
                }
                // Name pattern is S<two-digit slot>_<ticks>, then SaveDataName.
                Stream file = container.CreateFile("S" + num.ToString("00") + "_" + DateTime.Now.Ticks + Setting.SaveDataName);

                XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                SymmetricAlgorithm myRijndael = new RijndaelManaged();
                try
                {
                    ICryptoTransform encryptor = myRijndael.CreateEncryptor(Setting.SaKey, Setting.SaIV);
                    using (CryptoStream cryptStream = new CryptoStream(file,
                                                                       encryptor,
                                                                       CryptoStreamMode.Write))
                    {
                        // The whole MyGameData is written through the cipher; leaving the using
                        // block flushes the final block.
                        serializer.Serialize(cryptStream, Maison.MyGameData);
                    }
                }
                finally
                {
                    if (myRijndael != null)
                        myRijndael.Dispose();
                }



                file.Close();

                // Only with a render target are a thumbnail and the settings saved. It is scaled
                // by 0.4414, so a 1280x720 screen gives 565x317.
                if (renderTarget != null)
                {
                    Stream thumbnailFile = container.CreateFile("S" + num.ToString("00") + ".png");
                    try
                    {
                        // より小さく
                        renderTarget.SaveAsPng(thumbnailFile, (int)(Setting.ScreenWidth * 0.4414), (int)(Setting.ScreenHeight * 0.4414));
                    }
                    catch (Exception)
                    {
                    }

                    thumbnailFile.Close();

                    // This container is disposed before SavePropertyData and GetFileDates open
                    // their own.
                    container.Dispose();

                    SavePropertyData();

                    GetFileDates();
                    return;
                }

                container.Dispose();

                // Without a thumbnail the dates are not read again, and storageFlag is set here
                // directly.
                storageFlag = true;
            }
        }
    }
}
