/*
 * Holds an alert message (header, body and severity) and maps its severity to a CSS class name.
 * Instances come from the public constructor, which picks only Success or Danger from a flag, or
 * from the four static factories, which share the private create and can set any AlertType. Both
 * paths set Closable to true.
 */
using System;
using System.Web.Script.Serialization;

namespace Misadex.WebModels
{
    public class MessageModel
    {
        public bool IsSuccess
        {
            get
            {
                // Info also counts as success, so only Warning and Danger make this false.
                return AlertType == AlertType.Success || AlertType == AlertType.Info;
            }
        }

        public string MessageHeader { get; set; }
        public string MessageBody { get; set; }
        public AlertType AlertType { get; set; }
        public bool HasHeader { get { return !string.IsNullOrWhiteSpace(MessageHeader); } }
        public bool Closable { get; set; }

        /// <summary>
        /// ScriptIgnore keeps this and Exception out of JavaScriptSerializer output, so the
        /// exception is not written into that JSON.
        /// </summary>
        [ScriptIgnore]
        public bool HasException {
            get {
                return Exception != null;
            }
        }
        [ScriptIgnore]
        public Exception Exception { get; set; }

        public MessageModel(string messageHeader, string messageBody, bool isSuccess = true)
        {
            // With isSuccess false the type becomes Danger; Warning and Info are reachable only
            // through the factories.
            AlertType = isSuccess ? AlertType.Success : AlertType.Danger;
            MessageHeader = messageHeader;
            MessageBody = messageBody;
            Closable = true;
        }

        /// <summary>
        /// Called only by create, which fills every property through an object initializer.
        /// </summary>
        private MessageModel()
        {
        }

        public static MessageModel Success(string messagerHeader, string messageBody)
        {
            return create(messagerHeader, messageBody, AlertType.Success);
        }

        public static MessageModel Warning(string messagerHeader, string messageBody)
        {
            return create(messagerHeader, messageBody, AlertType.Warning);
        }
        public static MessageModel Danger(string messagerHeader, string messageBody)
        {
            return create(messagerHeader, messageBody, AlertType.Danger);
        }
        public static MessageModel Info(string messagerHeader, string messageBody)
        {
            return create(messagerHeader, messageBody, AlertType.Info);
        }

        private static MessageModel create(string messageHeader, string messageBody, AlertType alertType)
        {
            return new MessageModel()
            {
                MessageBody = messageBody,
                MessageHeader = messageHeader,
                AlertType = alertType,
                Closable = true
            };
        }

        public string AlertClass { get { return GetAlertClass(AlertType); } }

        public static string GetAlertClass(AlertType alertType)
        {
            switch (alertType)
            {
                case AlertType.Info:
                    return "alert-info";
                case AlertType.Success:
                    return "alert-success";

                case AlertType.Warning:
                    return "alert-warning";

                case AlertType.Danger:
                    return "alert-danger";
                // An AlertType value outside the four names, such as one cast from the integer 7,
                // gets an empty class.
                default:
                    return "";
            }
        }


        public override String ToString()
        {
            // A null Exception or header is formatted as empty text rather than throwing.
            return String.Format("Success: {0}. {1}:{2} of type: {3}. Exception: {4}", IsSuccess, MessageHeader, MessageBody, AlertType, Exception);
        }
    }
    public enum AlertType
    {
        Info,
        Success,
        Warning,
        Danger
    }
}
