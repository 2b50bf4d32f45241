namespace BELRADOR.FreedomBridge.Common.Enums
{
    /// <summary>
    /// Values are implicit and follow the trading server order, so members must not be reordered or
    /// inserted.
    /// </summary>
    public enum TransactionType
    {
        PricesGet, // запрос прайс данных
        PricesRequote, // перед подтверждением сделки
        InstantOpen, // мгновенное исполнение (маркет)
        RequestOpen, // пользователь открывает сделку
        MarketOpen, // выполнение ордера по рынку
        PendingOpen, // открытие отложенного ордера
        InstantClose, // закрытие маркетом
        RequestClose, // закрытие сделки пользователем
        MarketClose, // закрытие сделки трейдом
        Modify, // изменение сделки
        Delete, // удаление отложенного ордера
        CloseBy, // закрытие сделки встречной
        CloseAll, // закрыть все сделки
        BrokerOpen, // из брокерской консоли
        BrokerClose, // из брокерской консоли
        BrokerDelete, // из брокерской консоли
        BrokerCloseBy, // из брокерской консоли
        BrokerCloseAll, // из брокерской консоли
        BrokerModify, // из брокерской консоли
        BrokerActivate, // из брокерской консоли
        BrokerComment, // из брокерской консоли
        BrokerBalance // из брокерской консоли
    };
}
