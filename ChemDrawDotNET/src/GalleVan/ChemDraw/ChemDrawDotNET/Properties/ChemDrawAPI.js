// The add-in page's API: runs at each new document, after _chemDrawAPIPrivate (the add-in Context) is defined.
var ChemDrawAPI = {
    events: { window: { close: 'ChemDrawAPI.events.window.close' } },
    eventHandlers: {},

    addEventHandler: function (eventName, handler) {
        (ChemDrawAPI.eventHandlers[eventName] = ChemDrawAPI.eventHandlers[eventName] || []).push(handler);
    },

    getAPIVersion: function () { return _chemDrawAPIPrivate.getAPIVersion(); },
    openURLInDefaultBrowser: function (url) { _chemDrawAPIPrivate.openURLInDefaultBrowser(url); },
    registerURLTriggeredCallback: function () { return _chemDrawAPIPrivate.registerURLTriggeredCallback(); },
    copyToClipboard: function (text) { _chemDrawAPIPrivate.copyToClipboard(text); },
    // The Document (and its getSelection()) and the container Window, with all their calls.
    getActiveDocument: function () { return _chemDrawAPIPrivate.getActiveDocument(); },
    getContainerWindow: function () { return _chemDrawAPIPrivate.getContainerWindow(); }
};

// The host calls this with an event name; the page's handlers for it run in the order added, synchronously.
function executeChemDrawAPIEventHandlers(eventName, eventData) {
    (ChemDrawAPI.eventHandlers[eventName] || []).forEach(function (handler) { handler(eventData); });
}
