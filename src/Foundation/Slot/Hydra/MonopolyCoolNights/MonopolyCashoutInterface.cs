/*
 * Shows a cashout popup with one randomly picked bill image, an amount and five times that amount,
 * plus three buttons. The constructor builds every sprite and button hidden: sprites at fade zero
 * and the button palette inactive and invisible. InitInterface fades the pieces in and sets the
 * state to 0. Whichever button handler fires hides everything again and records its own state
 * code, which the caller reads through GetCashoutState. Update and Draw are meant to run every
 * frame and process all sprites, shown or hidden.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    public class MonopolyCashoutInterface {

        private MonopolyCoolNightsAssetMap assetMap;

        protected PhantomSprite pSprite_Background = new PhantomSprite();
        /// <summary>
        /// One sprite per entry of pTextures_SpinMeterBill; only the one at iActiveMonopolyMoney is
        /// faded in.
        /// </summary>
        protected PhantomSprite[] pSprite_MonopolyMoney;
        protected PhantomSprite pSprite_MonopolyMoneyFont = new PhantomSprite();
        protected PhantomSprite pSprite_5xPayoutFont = new PhantomSprite();

        protected HydraPhantomButton pButton_Spin;
        protected HydraPhantomButton pButton_5xCashout;
        protected HydraPhantomButton pButton_Cancel;
        protected HydraPhantomButtonPalette pButtonPallet;

        /// <summary>
        /// Stays -1 until InitInterface picks a value in 0–5; CloseInterface fades out the bill at
        /// this index.
        /// </summary>
        private int iActiveMonopolyMoney = -1;
        /// <summary>
        /// Starts at -1 and becomes 0 when InitInterface opens the popup. Spin sets it to 1,
        /// TakeCash to 2 and Cancel to 3, and it keeps that value until the next InitInterface.
        /// </summary>
        private int iCashoutState = -1;

        //constructor
        public MonopolyCashoutInterface(MonopolyCoolNightsAssetMap assetMap)
        {
            this.assetMap = assetMap;

            //setup background
            this.pSprite_Background.CreateFromAnimatingTileMap(assetMap.pAnimTileMap_CashoutBackground);
            this.pSprite_Background.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(66));
            // Hidden by zero fade rather than removed, so Update and Draw can run on it
            // unconditionally.
            this.pSprite_Background.SetFadeLevel(0.0f);
            // The animation is queued with the time of construction, not the time the popup is
            // shown.
            this.pSprite_Background.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            //setup money bills
            pSprite_MonopolyMoney = new PhantomSprite[6];
            for (int i = 0; i < 6; i++)
            {
                pSprite_MonopolyMoney[i] = new PhantomSprite();
                pSprite_MonopolyMoney[i].CreateFromPhantomTexture(assetMap.pTextures_SpinMeterBill[i]);
                pSprite_MonopolyMoney[i].SetFadeLevel(0.0f);
                // Every bill shares one midpoint, so the single faded-in bill is the one that
                // shows.
                pSprite_MonopolyMoney[i].SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(68));
            }

            //fonts
            this.pSprite_MonopolyMoneyFont.CreateFromText(String.Empty, assetMap.pFont_BonusTallyBillFont);
            this.pSprite_MonopolyMoneyFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(71));
            // The text is kept within the width of the same layout rectangle whose midpoint places
            // it.
            this.pSprite_MonopolyMoneyFont.SetDrawWithinWidth(assetMap.coordLoader_MCN.GetRect(71).w);
            this.pSprite_MonopolyMoneyFont.SetFadeLevel(0.0f);

            this.pSprite_5xPayoutFont.CreateFromText(String.Empty, assetMap.pFont_BaseMeterFont);
            this.pSprite_5xPayoutFont.SetMidPosition(assetMap.coordLoader_MCN.GetMidPoint(72));
            this.pSprite_5xPayoutFont.SetDrawWithinWidth(assetMap.coordLoader_MCN.GetRect(72).w);
            this.pSprite_5xPayoutFont.SetFadeLevel(0.0f);

            //setup buttons and palette
            pButtonPallet = new HydraPhantomButtonPalette();

            PhantomRect buttonRect = assetMap.coordLoader_MCN.GetRect(69);
            pButton_5xCashout = new HydraPhantomButton(buttonRect, buttonRect.Center(), assetMap.pTexture_CashoutTakeWin, assetMap.pTexture_CashoutTakeWin, assetMap.pTexture_CashoutTakeWinMO, assetMap.pTexture_CashoutTakeWin);
            pButton_5xCashout.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(TakeCash);
            // Adding the buttons alone does not enable them; the palette is switched off below
            // until InitInterface.
            pButtonPallet.AddButton(pButton_5xCashout, false);

            buttonRect = assetMap.coordLoader_MCN.GetRect(70);
            pButton_Cancel = new HydraPhantomButton(buttonRect, buttonRect.Center(), assetMap.pTexture_CashoutCancel, assetMap.pTexture_CashoutCancel, assetMap.pTexture_CashoutCancelMO, assetMap.pTexture_CashoutCancel);
            pButton_Cancel.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(Cancel);
            pButtonPallet.AddButton(pButton_Cancel, false);

            buttonRect = assetMap.coordLoader_MCN.GetRect(67);
            pButton_Spin = new HydraPhantomButton(buttonRect, buttonRect.Center(), assetMap.pTexture_CashoutSpin, assetMap.pTexture_CashoutSpin, assetMap.pTexture_CashoutSpinMO, assetMap.pTexture_CashoutSpin);
            pButton_Spin.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(Spin);
            pButtonPallet.AddButton(pButton_Spin, false);

            pButtonPallet.SetActive(false);
            pButtonPallet.SetVisible(false);
        }

        public void InitInterface(long l64_MonopolyMoney, long betPerLine)
        {
            // The integer overload excludes the upper bound, giving 0–5, one index per bill
            // sprite.
            this.iActiveMonopolyMoney = UnityEngine.Random.Range(0, 6);
            this.pSprite_Background.SetFadeLevel(1.0f);
            this.pSprite_MonopolyMoney[this.iActiveMonopolyMoney].SetFadeLevel(1.0f);
            this.pSprite_MonopolyMoneyFont.SetFadeLevel(1.0f);
            // The second argument is true only when betPerLine is at least 100, so 100 gives true
            // and 99 gives false.
            this.pSprite_MonopolyMoneyFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(l64_MonopolyMoney, betPerLine >= 100, true, 1));
            this.pSprite_5xPayoutFont.SetFadeLevel(1.0f);
            // The amount is multiplied by five first, so an amount of 250 pennies is formatted as
            // 1250.
            this.pSprite_5xPayoutFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(l64_MonopolyMoney * 5, betPerLine >= 100, true, 1));

            pButtonPallet.SetActive(true);
            pButtonPallet.SetVisible(true);
            this.iCashoutState = 0;
        }

        /// <summary>
        /// Hides exactly what InitInterface showed and leaves iCashoutState for the calling handler
        /// to set.
        /// </summary>
        private void CloseInterface()
        {
            this.pSprite_Background.SetFadeLevel(0.0f);
            this.pSprite_MonopolyMoney[this.iActiveMonopolyMoney].SetFadeLevel(0.0f);
            this.pSprite_MonopolyMoneyFont.SetFadeLevel(0.0f);
            this.pSprite_5xPayoutFont.SetFadeLevel(0.0f);

            pButtonPallet.SetActive(false);
            pButtonPallet.SetVisible(false);
        }

        private void TakeCash(ButtonEvent e)
        {
            // Each handler closes the popup before recording its code, so a caller that sees a
            // non-zero state finds the popup already hidden.
            this.CloseInterface();
            this.iCashoutState = 2;
        }

        private void Cancel(ButtonEvent e)
        {
            this.CloseInterface();
            this.iCashoutState = 3;
        }

        private void Spin(ButtonEvent e)
        {
            this.CloseInterface();
            this.iCashoutState = 1;
        }

        /// <summary>
        /// Polled by the owner to learn which button ended the popup; 0 means it is still open.
        /// </summary>
        public int GetCashoutState()
        {
            return this.iCashoutState;
        }

        public void Update()
        {
            this.pSprite_5xPayoutFont.Update();
            this.pSprite_Background.Update();

            // All six bills are updated, not only the active one.
            for (int i = 0; i < 6; i++)
            {
                this.pSprite_MonopolyMoney[i].Update();
            }
            this.pSprite_MonopolyMoneyFont.Update();

            this.pButtonPallet.Update();
        }

        public void Draw()
        {
            // Draw order sets layering: background, then payout text, then bills, then the bill
            // amount text over the bills, then the buttons on top.
            this.pSprite_Background.Draw();
            
            this.pSprite_5xPayoutFont.Draw();
            for (int i = 0; i < 6; i++)
            {
                this.pSprite_MonopolyMoney[i].Draw();
            }
            this.pSprite_MonopolyMoneyFont.Draw();

            this.pButtonPallet.Draw(null);
        }
    }
}
