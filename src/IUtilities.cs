/*
 * WCF service contract for server-side helpers: writing and reading text files at a path, sending
 * mail, and resizing an image into a saved file.
 */
using System;
using System.ServiceModel;
using System.Drawing;

namespace Mitenex.Business.Server
{
    /// <summary>
    /// IUtilities.
    /// </summary>
    [ServiceContract]
    public interface IUtilities
    {
        [OperationContract]
        bool WriteFile(String saveString, String path);

        [OperationContract]
        String ReadFile(String path);

        [OperationContract]
        void SendMail(String to, String content, String subject);

        /// <summary>
        /// ServiceKnownType lets the serializer accept a Bitmap where the abstract Image type is
        /// declared.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(Bitmap))]
        void ResizeImg(Image Original, int newWidth, int newHeight, string pathToSave);
    }
}
