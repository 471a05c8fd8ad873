// Stand-in for Xamarin.Forms.OpenWhatsApp (Chat), which no registry here serves.
// There is no WhatsApp here: Chat.Open reports the chat it would open.
using System;
using System.IO;

namespace Xamarin.Forms.OpenWhatsApp
{
    public static class Chat
    {
        /// <summary>Where each chat is reported; Console.Out unless the host sets another (null: silent).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        public static void Open(string number, string message)
        {
            Output?.WriteLine("[WhatsApp] chat with " + number + ": " + message);
        }
    }
}
