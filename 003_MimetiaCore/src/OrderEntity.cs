/*
 * Holds one order record as a plain data object with no database access. Each property is a direct
 * get/set over its backing field, and the ids and the private flag are strings. A new instance
 * starts with OrderIsPrivate "0" and OrderAddTime set to the moment of construction. The
 * seven-argument constructor then overwrites every field through the properties.
 */
using System;
using System.Web;

namespace Mimetia.Core
{
    #region OrderEntity类
    /// <summary>
    /// OrderEntity 实体类
    /// </summary>
    public class OrderEntity
    {
        private string m_OrderId;
        private string m_OrderInfoType;
        private string m_OrderInfoId;
        private string m_OrderUserId;
        /// <summary>
        /// Default for the parameterless constructor; the other constructor replaces it, even with
        /// null.
        /// </summary>
        private string m_Order_IsPrivate = "0";
        private string m_OrderContent;
        /// <summary>
        /// Evaluated per instance at construction, so two entities created at different moments
        /// hold different stamps until set.
        /// </summary>
        private DateTime m_OrderAddTime = DateTime.Now;

        public string OrderId
        {
            set { m_OrderId = value; }
            get { return m_OrderId; }
        }
        public string OrderInfoType
        {
            set { m_OrderInfoType = value; }
            get { return m_OrderInfoType; }
        }
        public string OrderInfoId
        {
            set { m_OrderInfoId = value; }
            get { return m_OrderInfoId; }
        }
        public string OrderUserId
        {
            set { m_OrderUserId = value; }
            get { return m_OrderUserId; }
        }
        public string OrderIsPrivate
        {
            set { m_Order_IsPrivate = value; }
            get { return m_Order_IsPrivate; }
        }
        public string OrderContent
        {
            set { m_OrderContent = value; }
            get { return m_OrderContent; }
        }
        public DateTime OrderAddTime
        {
            set { m_OrderAddTime = value; }
            get { return m_OrderAddTime; }
        }

        public OrderEntity()
        { }

        public OrderEntity(string orderId, string orderInfoType, string orderInfoId, string orderUserId, string orderIsPrivate, string orderContent, DateTime orderAddTime)
        {
            this.OrderId = orderId;
            this.OrderInfoType = orderInfoType;
            this.OrderInfoId = orderInfoId;
            this.OrderUserId = orderUserId;
            this.OrderContent = orderContent;
            this.OrderIsPrivate = orderIsPrivate;
            this.OrderAddTime = orderAddTime;
        }
    }
    #endregion OrderEntity类
}
