/*
 * Writes and checks a small XML record describing a brushed Android device, kept at
 * FlashRootPackage/AndroidDeviceInfo.xml under the application data folder. SaveBrushDeviceInfo
 * asks the native library for flash details of the model and builds the document from them.
 * BrushDeviceExists only tests whether that file is present.
 */
using System;
using ZALRELIN.Configuration;
using System.Xml;
using System.IO;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken.Interop
{
    internal static class ManagerBrushDeviceInfo
    {
        public static void SaveBrushDeviceInfo(BrushDeviceInfo deviceInfo)
        {
            AndroidFlashDeviceInfo temp = default(AndroidFlashDeviceInfo);
            // The native call fills temp by reference. Any nonzero result skips writing entirely,
            // with no trace output.
            int model = InteropBroken.WSARWGetFlashDeviceInfoByModel(deviceInfo.Model, ref temp);
            if (model == 0)
            {
                try
                {
                    // 创建一个新的XML文档
                    XmlDocument xmlDoc = new XmlDocument();

                    // 添加XML声明
                    XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlDoc.AppendChild(xmlDeclaration);

                    // 创建根元素
                    XmlElement rootElement = xmlDoc.CreateElement("Devices");
                    // The document has one Devices root holding a single Device element.
                    xmlDoc.AppendChild(rootElement);

                    // 创建Device元素并添加到根元素
                    XmlElement deviceElement = xmlDoc.CreateElement("Device");
                    rootElement.AppendChild(deviceElement);

                    // 添加子元素
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "board_platform", temp.board_platform));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "build_dispaly_id", temp.build_dispaly_id));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "manufacturer", temp.manufacturer));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "model", temp.model));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "product_board", temp.product_board));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "product_device", temp.product_device));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "product_name", temp.product_name));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "serial_number", temp.serial_number));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "version", temp.version));
                    // Stamps the save with the local time in yyyy-MM-dd HH:mm form, to the minute
                    // and with no time zone.
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "flashRootDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm")));

                    // displayName and alias both start as the caller's ProductName rather than as
                    // values from the native model data.
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "displayName", deviceInfo.ProductName));
                    deviceElement.AppendChild(CreateXmlElement(xmlDoc, "alias", deviceInfo.ProductName));

                    string path = Path.Combine(BaseConfig.MyAppDataPath, "FlashRootPackage");
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    string filePath = Path.Combine(path, "AndroidDeviceInfo.xml");
                    // XmlDocument.Save overwrites an existing file, so only the most recently
                    // saved device is kept.
                    xmlDoc.Save(filePath);
                }
                catch (Exception ex)
                {
                    // Failures to build or write the file are only traced, so the caller cannot
                    // tell that the save failed.
                    System.Diagnostics.Trace.WriteLine("SaveResueDocument Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting InnerText stores the value as escaped text content, so markup characters in a
        /// device field are not parsed as XML.
        /// </summary>
        private static XmlElement CreateXmlElement(XmlDocument xmlDoc, string name, string value)
        {
            XmlElement element = xmlDoc.CreateElement(name);
            element.InnerText = value;
            return element;
        }

        /// <summary>
        /// Checks the same path that SaveBrushDeviceInfo writes to; it says nothing about whether
        /// the file is readable or well-formed.
        /// </summary>
        public static bool BrushDeviceExists()
        {
            string path = Path.Combine(BaseConfig.MyAppDataPath, "FlashRootPackage");

            string filePath = Path.Combine(path, "AndroidDeviceInfo.xml");

            return File.Exists(filePath);
        }
    }
}
