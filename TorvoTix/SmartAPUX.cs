/*
 * Declares the contracts between network records and a Windows Forms add-in view. INetworkDetails
 * describes one network and raises Changed, while ISmartAPUX holds a list of them with an on/off
 * state and a status text, and raises Connect and Forget requests as INetworkDetailsAction values.
 * IUXNetworkDetails is a display form of one record, keeping the source item alongside text and
 * image fields and notifying bound controls through INotifyPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorvoTix
{
    /// <summary>
    /// Values count up from zero, so BAND_UNKNOWN is the default of an unset APBand.
    /// </summary>
    public enum APBand
    {
        BAND_UNKNOWN,
        BAND_2_4GHZ,
        BAND_3_6GHZ,
        BAND_4_9GHZ,
        BAND_5GHZ,
        BAND_5_9GHZ,
        BAND_6GHZ,
        BAND_60GHZ,
        BAND_900GHZ,
        /// <summary>
        /// Fixed at 100, so inserting a member above this one shifts only the sequential values.
        /// </summary>
        BAND_MLD = 100,
    };

    public interface INetworkDetails
    {
        /// <summary>
        /// Plain EventHandler, so handlers learn that the record changed but not which property.
        /// </summary>
        event EventHandler Changed;

        bool Connected { get; set; }
        string Name { get; set; }
        string UniqueID { get; set; }
        int Score { get; set; }
        bool Open { get; set; }
        int SignalStrength { get; set; }
        APBand Band { get; set; }
        string Class { get; set; }
        bool Authorized { get; set; }
    }

    interface ISmartAPUX : KillerAddIn.IAddInUXComponents
    {
        event EventHandler<bool> IsOnChanged;
        /// <summary>
        /// Both events pair the affected network with the Action flag in one argument.
        /// </summary>
        event EventHandler<INetworkDetailsAction> Forget;
        event EventHandler<INetworkDetailsAction> Connect;
        System.Windows.Forms.DockStyle Dock { get; set; }
        System.Windows.Forms.Control Parent { get; set; }
        bool IsOn { get; set; }
        bool Enabled { get; set; }

        List<INetworkDetails> Networks { get; set; }

        string Status { get; set; }
    }

    interface INetworkDetailsAction
    {
        INetworkDetails networkDetails { get; }
        bool Action { get; }
    }

    interface IUXNetworkDetails : INotifyPropertyChanged
    {
        /// <summary>
        /// Read-only link back to the record that the display fields were built from.
        /// </summary>
        INetworkDetails OriginalNetworkDetailsItem { get; }
        int MainID { get; set; }
        int SubID { get; set; }
        bool Connected { get; set; }
        string Name { get; set; }
        string UniqueID { get; set; }
        string ScoreText { get; set; }
        System.Drawing.Image Score { get; set; }
        bool Open { get; set; }
        string SignalStrength { get; set; }
        string Band { get; set; }
        string Class { get; set; }
        bool Forget { get; set; }
        string ScoreText_Group { get; set; }
    }
}
