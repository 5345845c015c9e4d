/*
 * Stores a list of site entries and writes it to or reads it from a file with BinaryFormatter.
 * Serialize writes its setting argument, not the instance it is called on, and Deserialize returns
 * a new object. Each element put in SiteList must itself be serializable, or Serialize throws.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Mimetia.Core
{
    /// <summary>
    /// 提供对SiteSettings的总体信息。
    /// 序列化后的配置文件。对系统可用的配置文件进行序列化后存储。
    /// </summary>
    [Serializable]
    public class SiteSettings
    {
        private ArrayList siteList = new ArrayList();

        //构造
        public SiteSettings()
        {
            
        }
        //枚举列对象siteList
        public ArrayList SiteList
        {
            get { return siteList; }
            set { siteList = value; }
        }

        /// <summary>
        /// 序列化配置文件
        /// </summary>
        /// <param name="filename">要序列化的文件</param>
        /// <param name="setting">需要序列化的文件类</param>
        public void Serialize(string filename,SiteSettings setting)
        {
            BinaryFormatter binaryFormat = new BinaryFormatter();
            // FileMode.Create makes a new file or truncates an existing one, so the old contents
            // are lost even if serialization then fails.
            FileStream fileStream = new FileStream(filename, FileMode.Create);
            try
            {
                //BinaryFormatter将类实例写入,并保存到流 
                binaryFormat.Serialize(fileStream, setting);
            }
            finally
            {
                fileStream.Close();
            }
        }
        /// <summary>
        /// 反序列化配置文件
        /// </summary>
        /// <param name="filename">要反序列化的文件名路径</param>
        public SiteSettings Deserialize(string filename)
        {
            BinaryFormatter binaryFormat = new BinaryFormatter();
            SiteSettings setting=null;
            // FileMode.Open throws when the file does not exist; the finally block closes the
            // stream whether or not deserialization succeeds.
            FileStream fileStream = new FileStream(filename, FileMode.Open);

            try
            {
                //反序列化并获取实体
                setting = (SiteSettings)binaryFormat.Deserialize(fileStream);
            }
            finally
            {
                fileStream.Close();
            }
            //返回获取的实体
            return setting;

        }
    }
}
