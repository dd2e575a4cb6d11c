using System;
using System.IO;
using System.Runtime.Serialization;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Xunit;

namespace StorageCommander.Tests
{
    public class CartContainerTests
    {
        [Fact]
        public void CartContainerRoundTripsThroughDataContractSerializer()
        {
            var contractId = Guid.NewGuid();
            var cart = new _CartContainer
            {
                TransactionCart = new _TransactionCart
                {
                    ContractId = contractId,
                    EngineMode = EnumTransactionEngineMode.Payment,
                    TotalDue = 125.50M,
                    Contract = new _Contract { ContractId = contractId, AutoPayType = EnumAutoPayTypes.CreditCard, Entity = new _Entity { LastName = "Doe" } },
                    Transactions = new[] { new _TransactionCartItem { Description = "Rent", Amount = 125.50M, ItemType = EnumTransactionItemTypes.ChargeRent } },
                },
                Payment = new _PaymentBucket
                {
                    ContractId = contractId,
                    CashBalance = 25.50M,
                    CreditCardBalance = 100M,
                    CreditCardPayment = new CreditCard { FirstFour = "4111", LastFour = "1111", CardTypeFromDevice = CardType.Visa },
                },
            };

            var serializer = new DataContractSerializer(typeof(_CartContainer));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, cart);
            stream.Position = 0;
            var back = (_CartContainer)serializer.ReadObject(stream);

            Assert.Equal(contractId, back.TransactionCart.ContractId);
            Assert.Equal(EnumTransactionEngineMode.Payment, back.TransactionCart.EngineMode);
            Assert.Equal(125.50M, back.TransactionCart.TotalDue);
            Assert.Equal(EnumAutoPayTypes.CreditCard, back.TransactionCart.Contract.AutoPayType);
            Assert.Equal("Doe", back.TransactionCart.Contract.Entity.LastName);
            Assert.Equal("Rent", Assert.Single(back.TransactionCart.Transactions).Description);
            Assert.Equal(EnumTransactionItemTypes.ChargeRent, back.TransactionCart.Transactions[0].ItemType);
            Assert.Equal(contractId, back.Payment.ContractId);
            Assert.Equal(25.50M, back.Payment.CashBalance);
            Assert.Equal(100M, back.Payment.CreditCardBalance);
            Assert.Equal("4111", back.Payment.CreditCardPayment.FirstFour);
            Assert.Equal(CardType.Visa, back.Payment.CreditCardPayment.CardTypeFromDevice);
        }
    }
}
