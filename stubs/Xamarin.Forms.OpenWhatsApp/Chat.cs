// Stand-in for Xamarin.Forms.OpenWhatsApp (Chat), which no registry here serves.
// There is no WhatsApp here: Chat.Open reports the chat it would open and keeps a record of it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Forms.OpenWhatsApp
{
    public class OpenedChat
    {
        public OpenedChat(string number, string message)
        {
            Number = number;
            Message = message;
        }

        public string Number { get; }

        public string Message { get; }

        public override string ToString()
        {
            return "[WhatsApp] chat with " + Number + ": " + Message;
        }
    }

    public static class Chat
    {
        private static readonly List<OpenedChat> Items = new List<OpenedChat>();

        /// <summary>Where each chat is reported; Console.Out unless the host sets another (null: silent).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        /// <summary>The last chat opened, or null.</summary>
        public static OpenedChat LastOpened
        {
            get { lock (Items) return Items.LastOrDefault(); }
        }

        /// <summary>A copy of every chat opened, oldest first.</summary>
        public static IReadOnlyList<OpenedChat> Opened
        {
            get { lock (Items) return Items.ToList(); }
        }

        public static void Open(string number, string message)
        {
            var chat = new OpenedChat(number, message);
            lock (Items)
            {
                Items.Add(chat);
                Output?.WriteLine(chat.ToString());
            }
        }
    }
}
