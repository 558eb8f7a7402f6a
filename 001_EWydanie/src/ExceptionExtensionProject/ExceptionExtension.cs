using System;

namespace ExceptionExtensionProject
{
    public static class ExceptionExtension
    {
        /// <summary>
        /// Opis błędu: komunikaty wyjątku i wyjątków wewnętrznych, każdy w osobnym wierszu
        /// </summary>
        public static string ErrorInfo(this Exception e)
        {
            string opis = string.Empty;
            for (; e != null; e = e.InnerException)
                opis += (opis.Length > 0 ? Environment.NewLine : string.Empty) + e.Message;
            return opis;
        }
    }
}
