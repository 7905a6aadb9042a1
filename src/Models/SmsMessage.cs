using SelleVik.Zaldator.Api.Client.Utils;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Модель СМС сообщения для расчета стоимости рассылки.
    /// </summary>
    public class SmsMessage
    {
        /// <summary>
        /// Текст СМС.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Длина СМС в символах.
        /// </summary>
        public int TextLength => Text.Length;

        /// <summary>
        /// Кол-во сегментов СМС.
        /// </summary>
        public int SegmentsQuantity { get; set; }

        /// <summary>
        /// Получатель СМС.
        /// </summary>
        public string PhoneNumber { get; private set; }

        /// <summary>
        /// Мобильный оператор получателя СМС.
        /// </summary>
        public MobileOperator MobileOperator { get; private set; }

        /// <summary>
        /// Является ли данная модель корректной для расчета рассылки.
        /// </summary>
        public bool IsCorrect => !string.IsNullOrWhiteSpace(Text) && !string.IsNullOrWhiteSpace(PhoneNumber);

        public SmsMessage(string smsMessageText, string phoneNumber, MobileOperator mobileOperator, int segmentsQuantity = 0)
        {
            //Текст очищается, только если он не пустой
            if (!string.IsNullOrWhiteSpace(smsMessageText))
            {
                smsMessageText = SmsMessageHelper.CleanSmsMessageText(smsMessageText);
            }

            Text = smsMessageText ?? string.Empty;
            PhoneNumber = Utils.PhoneNumber.Fix(phoneNumber);
            MobileOperator = mobileOperator;
            SegmentsQuantity = segmentsQuantity;
        }

        public void MaskPhone()
        {
            if (PhoneNumber == null)
            {
                return;
            }

            var phoneNumberArr = PhoneNumber.ToCharArray();
            for (var i = 4; i < phoneNumberArr.Length; i++)
            {
                phoneNumberArr[i] = '*';
            }

            PhoneNumber = new string(phoneNumberArr);
        }
    }
}
