namespace selteVan
{
    /// <summary>
    /// Error codes of the fiscal storage (FN) exchange protocol with their texts.
    /// </summary>
    public static class SolrerexErrCodes
    {
        public static readonly ListMessages ErrFNMessages = new ListMessages
        {
            new CodeMsg(0x01, "Неизвестная команда, неверный формат посылки или неизвестные параметры"),
            new CodeMsg(0x02, "Другое состояние ФН"),
            new CodeMsg(0x03, "Отказ ФН"),
            new CodeMsg(0x04, "Отказ КС"),
            new CodeMsg(0x05, "Параметры команды не соответствуют сроку жизни ФН"),
            new CodeMsg(0x07, "Некорректная дата и/или время"),
            new CodeMsg(0x08, "Нет запрошенных данных"),
            new CodeMsg(0x09, "Некорректное значение параметров команды"),
            new CodeMsg(0x0A, "Некорректная команда"),
            new CodeMsg(0x0B, "Неразрешенные реквизиты"),
            new CodeMsg(0x0C, "Дублирование данных"),
            new CodeMsg(0x0D, "Отсутствуют данные, необходимые для корректного учета в ФН"),
            new CodeMsg(0x0E, "Количество позиций в документе превысило допустимый предел"),
            new CodeMsg(0x10, "Превышение размеров TLV данных"),
            new CodeMsg(0x11, "Нет транспортного соединения"),
            new CodeMsg(0x12, "Исчерпан ресурс ФН"),
            new CodeMsg(0x14, "Ресурс хранения документов для ОФД исчерпан"),
            new CodeMsg(0x15, "Превышено время ожидания передачи сообщения"),
            new CodeMsg(0x16, "Продолжительность смены более 24 часов"),
            new CodeMsg(0x17, "Неверная разница во времени между двумя операциями"),
            new CodeMsg(0x18, "Некорректный реквизит, переданный ККТ в ФН"),
            new CodeMsg(0x19, "Реквизит не соответствует установкам при регистрации"),
            new CodeMsg(0x20, "Сообщение от ОФД не может быть принято"),
            new CodeMsg(0x23, "Ошибка сервиса обновления ключей проверки КМ"),
            new CodeMsg(0x30, "ФН не отвечает"),
            new CodeMsg(0x32, "Превышено время ожидания ответа ФН"),
            new CodeMsg(0x33, "Неверный формат ответа ФН"),
        };

        public static string GetErrDescription(int errCode_)
        {
            return ErrFNMessages.FindMsgForCode(errCode_)?.message;
        }
    }
}
