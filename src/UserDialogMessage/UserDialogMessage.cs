/*
 * Parameter objects for a user dialog: controller parameters bundle the UI settings with accept
 * and cancel callbacks, while UI parameters hold the dialog texts, sprites and button options.
 */
using System;
using UnityEngine;

namespace UserDialogMessage
{
	public class UserDialogMessageControllerParams
	{
		public UserDialogMessageUIParams UIParams;
		public Action OnAccept;
		public Action OnCancel;
	}

    public class UserDialogMessageUIParams
    {
        public string main;
        public string cancel;
        public string accept;
        public Sprite mainSprite;
        public Sprite cancelSprite;
        public Sprite acceptSprite;
        public bool isAccept;
        public TypeCancelButton TypeCancel;
    }
}
