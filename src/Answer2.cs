/*
 * On answer page 1, asks the ItemController by SendMessage to show the CARD_KEY hint item with the
 * three given vectors; nothing is backed up or restored.
 */
using UnityEngine;

public class Answer2 : AnswerBase 
{

	//	答え表示の内容初期化
	override protected void BackUpGameObjectState()
	{
		
	}

	//	答え表示
	override protected void SetObjectState()
	{
		int pageNo = m_PageNo + 1;

		switch( pageNo )
		{
			case 1:	// 1枚目
				DispHintItemInfo info1 =  new DispHintItemInfo
				(
					Const.Item.CARD_KEY,
					new Vector3( 0.027f, -0.063f, 0.0f ),
					new Vector3( 0.0f, 0.0f, 0.0f ),
					new Vector3( 0.7f, 0.7f, 0.7f )
				);
				GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", info1 );

				break;
				
			default:
				break;
		}
	}

	override protected void RestoreGameObject()
	{
		
	}
}
