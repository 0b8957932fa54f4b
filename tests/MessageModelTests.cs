/*
 * Unit tests that pin MessageModel's visible behaviour: the alert type each constructor and
 * factory gives, how IsSuccess, AlertClass and HasHeader follow from type and header, what JSON
 * serialization includes, and the ToString format.
 */
using System;
using System.Web.Script.Serialization;
using Misadex.WebModels;
using Xunit;

public class MessageModelTests
{
    [Fact]
    public void ConstructorAndFactoriesMakeClosableMessagesOfTheirType()
    {
        var made = new MessageModel("Saved", "All done");
        Assert.Equal(AlertType.Success, made.AlertType);
        Assert.Equal("Saved", made.MessageHeader);
        Assert.Equal("All done", made.MessageBody);
        Assert.True(made.Closable);
        // Passing false as the third argument gives Danger, while the two-argument form gives
        // Success.
        Assert.Equal(AlertType.Danger, new MessageModel("h", "b", false).AlertType);

        Assert.Equal(AlertType.Info, MessageModel.Info("h", "b").AlertType);
        Assert.True(MessageModel.Info("h", "b").Closable);
        Assert.Equal(AlertType.Success, MessageModel.Success("h", "b").AlertType);
        Assert.Equal(AlertType.Warning, MessageModel.Warning("h", "b").AlertType);
        Assert.Equal(AlertType.Danger, MessageModel.Danger("h", "b").AlertType);
    }

    [Fact]
    public void IsSuccessOnlyForSuccessAndInfo()
    {
        Assert.True(MessageModel.Success("h", "b").IsSuccess);
        // Info also counts as success, so IsSuccess is true for two types, not only Success.
        Assert.True(MessageModel.Info("h", "b").IsSuccess);
        Assert.False(MessageModel.Warning("h", "b").IsSuccess);
        Assert.False(MessageModel.Danger("h", "b").IsSuccess);
    }

    [Fact]
    public void AlertClassFollowsTheTypeAndHasHeaderNeedsText()
    {
        Assert.Equal("alert-success", MessageModel.Success("h", "b").AlertClass);
        Assert.Equal("alert-info", MessageModel.GetAlertClass(AlertType.Info));
        Assert.Equal("alert-warning", MessageModel.GetAlertClass(AlertType.Warning));
        Assert.Equal("alert-danger", MessageModel.GetAlertClass(AlertType.Danger));
        // A value outside the named enum members maps to an empty class string instead of
        // throwing.
        Assert.Equal("", MessageModel.GetAlertClass((AlertType)7));
        Assert.True(MessageModel.Info("Note", "b").HasHeader);
        Assert.False(MessageModel.Info("", "b").HasHeader);
        // Headers made only of whitespace count as absent, not just empty ones.
        Assert.False(MessageModel.Info("  ", "b").HasHeader);
    }

    [Fact]
    public void JsonHoldsTheMessageButNoException()
    {
        var message = MessageModel.Warning("Careful", "Disk low");
        message.Exception = new InvalidOperationException("secret detail");
        // The Exception is left out of the JSON even though it is set, while computed properties
        // such as IsSuccess, HasHeader and AlertClass are included and AlertType serializes as its
        // number, 2 for Warning.
        Assert.Equal("{\"IsSuccess\":false,\"MessageHeader\":\"Careful\",\"MessageBody\":\"Disk low\",\"AlertType\":2,"
            + "\"HasHeader\":true,\"Closable\":true,\"AlertClass\":\"alert-warning\"}",
            new JavaScriptSerializer().Serialize(message));
    }

    [Fact]
    public void ToStringLogsTheMessageAndItsException()
    {
        var message = MessageModel.Danger("Failed", "Try again");
        message.Exception = new Exception("boom");
        // The exception appears in its standard string form, type name then message, after the
        // fixed prefix.
        Assert.Equal("Success: False. Failed:Try again of type: Danger. Exception: System.Exception: boom", message.ToString());
    }
}
