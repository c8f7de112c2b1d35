/*
 * Maps an integer screen number to a camera placement record, a ScreenCameraInfo holding a
 * position, a rotation vector and two field-of-view values, cameraFOV and camera919FOV. The public
 * ScreenPos creates a fresh record in the shared field screenCameraPos, then routes by numeric
 * range through two band dispatchers to one of seven per-hundred tables, each a switch whose cases
 * overwrite all four fields. Numbers with no matching case leave the record as its constructor
 * produced it. Two cases in the 600 table, 625 and 630, also call
 * ApplicationController.SaveEventInfoProc, so a lookup is not always free of side effects.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// All placements are literals inside switch cases, so adding or moving a screen means editing the
/// table method for its hundred. Between calls the instance keeps only the working record from the
/// last ScreenPos call.
/// </summary>
public class SetCameraPos {

    /// <summary>
    /// Working record for the current lookup. ScreenPos assigns a new instance at the start of
    /// every call and the private table methods write into it, so those methods depend on that
    /// assignment having run first. A later call replaces the field, so it does not alter a record
    /// already returned.
    /// </summary>
    ScreenCameraInfo screenCameraPos;
    
	/// <summary>
	/// The constructor does no work; screenCameraPos keeps its default until the first ScreenPos
	/// call.
	/// </summary>
	public SetCameraPos () 
	{
    }
    // endf

    /**
     * 送られてきた画面No.よりカメラポジションを決定する
     */
    public ScreenCameraInfo ScreenPos(int _screenNo)
    {
        // Creating the record before any dispatch is why an unknown screen number returns a blank
        // record rather than the previous call's values. Example: ScreenPos(110) followed by
        // ScreenPos(105); the second call finds no case 105 in DispScreen100 and returns the new
        // record, not the position (3.6, 1.67, 0.7) set for 110.
        screenCameraPos = new ScreenCameraInfo();
        // This split at 500 is the only decision ScreenPos makes itself. Every number below 500,
        // including zero and negatives, goes to DispScreen1to4, and every number from 500 up,
        // however large, goes to DispScreen5to9.
        if (_screenNo < 500)
        {   // １〜４Ｆ架空ベース
            // Trace for 172: 172 < 500 leads here, then 172 <= 199 picks DispScreen100, whose case
            // 172 sets position (-2.76, 1.7, 1.4), rotation (-7, 21.5, 0) and the 90 / 99.7
            // field-of-view pair.
            DispScreen1to4(_screenNo);
        }
        else
        {   // ５〜９Ｆ出島
            // Trace for 612: 612 fails the < 500 test, then fails 612 <= 599 and passes 612 <=
            // 699, so DispScreen600 runs and case 612 sets position (-6.54, 1.7, -5.55) with
            // rotation (30.6, 201.3, 0).
            DispScreen5to9(_screenNo);
        }

        // The record comes back whether or not a case matched. Nothing in it marks a found screen
        // apart from an unknown one, so the result alone does not show whether the number was in a
        // table.
        return screenCameraPos;
    }
    // endf

    /// <summary>
    /// ベースルームカメラ位置設定
    /// </summary>
    private void DispScreen1to4(int _screenNo)
    {
        // The thresholds are inclusive upper bounds tested in ascending order, so each branch
        // needs only its upper limit: reaching the 299 test already means the number is above 199.
        // Numbers under 100, including negatives, still land in DispScreen100 and match none of
        // its cases.
        if(_screenNo <= 199)
        {   // 1Fベース       : 100 - 199
            DispScreen100(_screenNo);
        }
        else if(_screenNo <= 299)
        {   // 2Fベース       : 200 - 299
            DispScreen200(_screenNo);
        }
        else if(_screenNo <= 399)
        {   // 3Fベース       : 300 - 399
            DispScreen300(_screenNo);
        }
        else
        {   // 4F 客船ベース  : 400 - 499
            // This else takes every remaining number, which is 400 to 499 only because ScreenPos
            // calls this method just for numbers under 500.
            DispScreen400(_screenNo);
        }
    }
    // endf

    /// <summary>
    /// 出島カメラ位置設定
    /// </summary>
    private void DispScreen5to9(int _screenNo)
    {
        // Same inclusive-upper-bound ladder as DispScreen1to4, entered only for numbers of 500 or
        // more, so the first branch covers exactly 500 to 599.
        if (_screenNo <= 599)
        {   // 5F出島エリア   : 500 - 599
            DispScreen500(_screenNo);
        }
        else if (_screenNo <= 699)
        {   // 6F出島エリア   : 600 - 699
            DispScreen600(_screenNo);
        }
        else if (_screenNo <= 799)
        {   // 7F出島エリア   : 700 - 799
            // No branch follows the 799 test, so a number of 800 or higher takes none of these
            // paths and ScreenPos returns the fresh record with no case applied.
            DispScreen700(_screenNo);
        }
    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（1F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen100(int _screenNo)
    {
        // Each case writes all four fields, so the record never mixes values from two screens.
        // Across every table in this class, cameraFOV 90 is paired with camera919FOV 99.7 and 30
        // with 36; the only other pairs are 40 with 48 for screen 150 and 24 with 28 for screen
        // 340. Changing one value of a pair without the other breaks that pairing.
        switch(_screenNo)
        {
            case 100:
                screenCameraPos.cameraPos = new Vector3(0f, 1.5f, 2.6f);
                screenCameraPos.cameraRotate = new Vector3(7f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 110:
                screenCameraPos.cameraPos = new Vector3(3.6f, 1.67f, 0.7f);
                screenCameraPos.cameraRotate = new Vector3(69.3f, -181f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 115:
                screenCameraPos.cameraPos = new Vector3(5.2f, 1.5f, -1.62f);
                screenCameraPos.cameraRotate = new Vector3(16f, 142f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 116:
                screenCameraPos.cameraPos = new Vector3(6.58f, 1.1f, -2.51f);
                // The yaw -270 is stored as written; no method here normalises angles, so values
                // that differ by a full 360, such as -270 and 90, or -180 in case 120 and 180 in
                // case 121, stay distinct in the record.
                screenCameraPos.cameraRotate = new Vector3(69.3f, -270f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 120:
                screenCameraPos.cameraPos = new Vector3(6.62f, 1.1f, -3.9f);
                screenCameraPos.cameraRotate = new Vector3(7f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // Stacked labels share one body, so 121 and 122 get identical placements. Giving one
            // of them its own view means splitting the labels and copying all four assignments
            // into the new case.
            case 121:
            case 122:
                screenCameraPos.cameraPos = new Vector3(6.6f, 1.9f, -4.95f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 123:
                screenCameraPos.cameraPos = new Vector3(6.8f, 2.7f, -5.57f);
                // The pitch is the int literal 40, which C# converts implicitly to float, so it
                // gives the same value as 40f. The same applies to the yaw 180 in case 131.
                screenCameraPos.cameraRotate = new Vector3(40, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 125:
                screenCameraPos.cameraPos = new Vector3(6.6f, 1.45f, -4.95f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 130:
                screenCameraPos.cameraPos = new Vector3(6.074f, 1.14f, -5.26f);
                screenCameraPos.cameraRotate = new Vector3(5f, -180f, 0f);
                // Screen 130 is the first narrow view in this table: 30 and 36 replace the usual
                // 90 and 99.7, together with a position and rotation used by no other case.
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 131:
                screenCameraPos.cameraPos = new Vector3(6.61f, 1.4f, -4.7f);
                screenCameraPos.cameraRotate = new Vector3(30f, 180, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 140:
                screenCameraPos.cameraPos = new Vector3(6.63f, 0.8f, -4.3f);
                screenCameraPos.cameraRotate = new Vector3(15f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 150:
                // Screen 150 has pitch 90, the largest pitch in this table. It is also the only
                // screen in the class that uses the 40 / 48 field-of-view pair.
                screenCameraPos.cameraPos = new Vector3(6.61f, 1f, -5.96f);
                screenCameraPos.cameraRotate = new Vector3(90f, -180f, 0f);
                screenCameraPos.cameraFOV = 40f;
                screenCameraPos.camera919FOV = 48f;
                break;
            case 151:
                screenCameraPos.cameraPos = new Vector3(6.61f, 1.96f, -4.25f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 160:
                screenCameraPos.cameraPos = new Vector3(2.37f, 1.5f, -1.87f);
                screenCameraPos.cameraRotate = new Vector3(7f, -167f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 165:
                screenCameraPos.cameraPos = new Vector3(-0.265f, 2.21f, -4.8f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 166:
            case 167:
                screenCameraPos.cameraPos = new Vector3(0.124f, 2.27f, -4.8f);
                screenCameraPos.cameraRotate = new Vector3(0f, -165f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 171:
                screenCameraPos.cameraPos = new Vector3(2.791f, 1.14f, -5.1f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 172:
                // Screen 172 has pitch -7, the only negative pitch in any table of this class;
                // every other case uses zero or a positive pitch.
                screenCameraPos.cameraPos = new Vector3(-2.76f, 1.7f, 1.4f);
                screenCameraPos.cameraRotate = new Vector3(-7f, 21.5f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 175:
            // 175 and 176 share one body, which gives the same kind of pairing as 121/122 and
            // 166/167 earlier in this switch.
            case 176:
                screenCameraPos.cameraPos = new Vector3(1.2f, 1.3f, -5.24f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 180:
                screenCameraPos.cameraPos = new Vector3(1.87f, 1.43f, -5.65f);
                screenCameraPos.cameraRotate = new Vector3(20f, -22.2f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 181:
                screenCameraPos.cameraPos = new Vector3(1.722f, 0.71f, -5.3f);
                screenCameraPos.cameraRotate = new Vector3(0f, 0f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 182:
                screenCameraPos.cameraPos = new Vector3(1.2f, 1.53f, -5.2f);
                screenCameraPos.cameraRotate = new Vector3(45f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 185:
                screenCameraPos.cameraPos = new Vector3(1.638f, 2.35f, -4.38f);
                screenCameraPos.cameraRotate = new Vector3(58f, 317.2f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 186:
                screenCameraPos.cameraPos = new Vector3(1.45f, 1.48f, -4.52f);
                screenCameraPos.cameraRotate = new Vector3(47.5f, 336.5f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 190:
                screenCameraPos.cameraPos = new Vector3(1.32f, 1.5f, 1.7f);
                screenCameraPos.cameraRotate = new Vector3(7f, 140f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // Numbers from 100 to 199 without a case, such as 101 or 199, reach this default, and
            // so do numbers below 100 routed here by DispScreen1to4. Either way the record keeps
            // the state ScreenPos created it with.
            default:
                break;
        }

    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（2F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen200(int _screenNo)
    {
        // This table has no narrow view: all twelve cases use the 90 / 99.7 pair.
        switch (_screenNo)
        {
            case 200:
                screenCameraPos.cameraPos = new Vector3(3.18f, 1.5f, 2.55f);
                screenCameraPos.cameraRotate = new Vector3(7f, 113.5f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 211, 212 and 213 step along x (2.82, 4.2, 5.55) at fixed y 1.5 and z 2.25, with the
            // same rotation (25, 0, 0), so only x changes between them.
            case 211:
                screenCameraPos.cameraPos = new Vector3(2.82f, 1.5f, 2.25f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 212:
                screenCameraPos.cameraPos = new Vector3(4.2f, 1.5f, 2.25f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 213:
                screenCameraPos.cameraPos = new Vector3(5.55f, 1.5f, 2.25f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 215:
                screenCameraPos.cameraPos = new Vector3(3.14f, 1.34f, 2.86f);
                screenCameraPos.cameraRotate = new Vector3(0f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 221 to 224 step along z by 1.26 each (-1.32, -0.06, 1.2, 2.46) at fixed x 5.48 and
            // yaw 90. Inserting a screen into this row would need its own z, because no formula
            // generates these values.
            case 221:
                screenCameraPos.cameraPos = new Vector3(5.48f, 1.5f, -1.32f);
                screenCameraPos.cameraRotate = new Vector3(25f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 222:
                screenCameraPos.cameraPos = new Vector3(5.48f, 1.5f, -0.06f);
                screenCameraPos.cameraRotate = new Vector3(25f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 223:
                screenCameraPos.cameraPos = new Vector3(5.48f, 1.5f, 1.2f);
                screenCameraPos.cameraRotate = new Vector3(25f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 224:
                screenCameraPos.cameraPos = new Vector3(5.48f, 1.5f, 2.46f);
                screenCameraPos.cameraRotate = new Vector3(25f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 225:
                screenCameraPos.cameraPos = new Vector3(6.1f, 1.37f, 0.88f);
                screenCameraPos.cameraRotate = new Vector3(0f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 226 matches 225 in x, y, rotation and field of view and differs only in z, 0.88
            // against -1.635.
            case 226:
                screenCameraPos.cameraPos = new Vector3(6.1f, 1.37f, -1.635f);
                screenCameraPos.cameraRotate = new Vector3(0f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 250:
                screenCameraPos.cameraPos = new Vector3(1.65f, 1.5f, 1.45f);
                screenCameraPos.cameraRotate = new Vector3(7f, 38f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // Numbers from 200 to 299 without a case, such as 201 or 299, leave the record
            // unchanged.
            default:
                break;
        }
    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（3F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen300(int _screenNo)
    {
        // This table mixes all three field-of-view pairs it uses: the wide 90 / 99.7, the narrow
        // 30 / 36, and 24 / 28, which appears only at screen 340.
        switch (_screenNo)
        {
            case 300:
                screenCameraPos.cameraPos = new Vector3(0.55f, 1.5f, 0.65f);
                screenCameraPos.cameraRotate = new Vector3(7f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 301:
                // Screen 301 sits at z 83.55, far from every other position in this table, whose
                // coordinates stay within about four units of the origin. Its rotation and field
                // of view are the same as screen 300's.
                screenCameraPos.cameraPos = new Vector3(9.15f, 4.55f, 83.55f);
                screenCameraPos.cameraRotate = new Vector3(7f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 310:
                screenCameraPos.cameraPos = new Vector3(1.63f, 1.24f, 3.14f);
                screenCameraPos.cameraRotate = new Vector3(28f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 320:
                screenCameraPos.cameraPos = new Vector3(0.06f, 1.5f, 1.3f);
                screenCameraPos.cameraRotate = new Vector3(7f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 330, 331 and 340 share x 0.126 and move forward in steps: y 0.59, 0.89, 1.138 and z
            // 3.4, 3.58, 3.76. Their pitch goes 0, 30, 15 rather than rising steadily, and 340
            // narrows further to 24 / 28.
            case 330:
                screenCameraPos.cameraPos = new Vector3(0.126f, 0.59f, 3.4f);
                screenCameraPos.cameraRotate = new Vector3(0f, 0f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 331:
                screenCameraPos.cameraPos = new Vector3(0.126f, 0.89f, 3.58f);
                screenCameraPos.cameraRotate = new Vector3(30f, 0f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 340:
                screenCameraPos.cameraPos = new Vector3(0.126f, 1.138f, 3.76f);
                screenCameraPos.cameraRotate = new Vector3(15f, 0f, 0f);
                screenCameraPos.cameraFOV = 24f;
                screenCameraPos.camera919FOV = 28f;
                break;
            case 350:
                screenCameraPos.cameraPos = new Vector3(0.06f, 1.412f, 2f);
                screenCameraPos.cameraRotate = new Vector3(7f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 360:
                screenCameraPos.cameraPos = new Vector3(-1f, 1.5f, 1f);
                screenCameraPos.cameraRotate = new Vector3(7f, 330f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            default:
                break;
        }

    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（4F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen400(int _screenNo)
    {
        // Most cases from 410 to 430 stand near z 1.76 and face yaw -90 or its equal-by-360 form
        // 270, so they share a heading while changing height, pitch and field of view.
        switch (_screenNo)
        {
            case 400:
                screenCameraPos.cameraPos = new Vector3(-2.25f, 1.5f, 1.32f);
                screenCameraPos.cameraRotate = new Vector3(7f, -73.32f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 410:
                screenCameraPos.cameraPos = new Vector3(-4.8f, 1.28f, 1.76f);
                screenCameraPos.cameraRotate = new Vector3(14f, -90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 411:
                screenCameraPos.cameraPos = new Vector3(-6.1f, 1.65f, 1.76f);
                screenCameraPos.cameraRotate = new Vector3(0f, -90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 412:
                // 412 writes its yaw as -90, while 413 and 414 write 270. The two values differ by
                // 360 and are stored as given, as in the other tables.
                screenCameraPos.cameraPos = new Vector3(-5.8f, 0.85f, 2.217f);
                screenCameraPos.cameraRotate = new Vector3(0f, -90f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 413:
                screenCameraPos.cameraPos = new Vector3(-5.9f, 1.15f, 2.22f);
                screenCameraPos.cameraRotate = new Vector3(25f, 270f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 414:
                screenCameraPos.cameraPos = new Vector3(-5.85f, 1.56f, 1.76f);
                screenCameraPos.cameraRotate = new Vector3(53f, 270f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 416:
                screenCameraPos.cameraPos = new Vector3(-6.7f, 1.58f, 1.765f);
                // Screen 416 has pitch 80, the steepest in this table.
                screenCameraPos.cameraRotate = new Vector3(80f, -90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 420:
                screenCameraPos.cameraPos = new Vector3(-5.35f, 0.7f, 1.76f);
                screenCameraPos.cameraRotate = new Vector3(14f, -90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 421:
                screenCameraPos.cameraPos = new Vector3(-5.88f, 0.23f, 1.762f);
                screenCameraPos.cameraRotate = new Vector3(0f, -90f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 422:
                screenCameraPos.cameraPos = new Vector3(-5.25f, 1.5f, 1.764f);
                screenCameraPos.cameraRotate = new Vector3(40f, -90f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 430:
                screenCameraPos.cameraPos = new Vector3(-6.5f, 1.1f, 0.85f);
                screenCameraPos.cameraRotate = new Vector3(69.3f, -90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 441:
                // 441, 442 and 443 step along x (-2.05, -3.9, -5.5) with rotation (25, 0, 0). z is
                // 2.3, 2.1, 2.3, so unlike 211–213 not every coordinate except x stays fixed.
                screenCameraPos.cameraPos = new Vector3(-2.05f, 1.5f, 2.3f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 442:
                screenCameraPos.cameraPos = new Vector3(-3.9f, 1.5f, 2.1f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 443:
                screenCameraPos.cameraPos = new Vector3(-5.5f, 1.5f, 2.3f);
                screenCameraPos.cameraRotate = new Vector3(25f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 445:
                screenCameraPos.cameraPos = new Vector3(-3.54f, 1.35f, 2.86f);
                screenCameraPos.cameraRotate = new Vector3(0f, 0f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            default:
                break;
        }
    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（5F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen500(int _screenNo)
    {
        // This table covers only five screen numbers, 500, 510, 520, 521 and 522; any other number
        // from 500 to 599 falls to the default.
        switch (_screenNo)
        {
            case 500:
                screenCameraPos.cameraPos = new Vector3(-0.42f, 1.5f, 2.85f);
                screenCameraPos.cameraRotate = new Vector3(7f, 222f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 510:
                screenCameraPos.cameraPos = new Vector3(-0.62f, 0.8f, 1.2f);
                screenCameraPos.cameraRotate = new Vector3(15f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 520:
            case 522:
                screenCameraPos.cameraPos = new Vector3(-4.26f, 0.7f, 2.25f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 521 sits between 520 and 522 with its own narrow view. Case labels match by value,
            // so the order of labels in the source does not affect which body a number selects.
            case 521:
                screenCameraPos.cameraPos = new Vector3(-5.09f, 0.95f, 1.25f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            default:
                break;
        }
    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（6F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen600(int _screenNo)
    {
        // This is the largest table, and it holds the only cases in the class that do more than
        // write the four fields (625 and 630).
        switch (_screenNo)
        {
            case 600:
                screenCameraPos.cameraPos = new Vector3(-4.25f, 2f, -0.18f);
                screenCameraPos.cameraRotate = new Vector3(5f, 227f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 610 and 611 share x -5.825 and yaw 180. 611 is lower and farther along negative z,
            // with a pitch of 4 instead of 5.
            case 610:
                screenCameraPos.cameraPos = new Vector3(-5.825f, 2f, -3.75f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 611:
                screenCameraPos.cameraPos = new Vector3(-5.825f, 1.6f, -4.88f);
                screenCameraPos.cameraRotate = new Vector3(4f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 612:
                screenCameraPos.cameraPos = new Vector3(-6.54f, 1.7f, -5.55f);
                screenCameraPos.cameraRotate = new Vector3(30.6f, 201.3f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 613 to 618 form a three-by-two grid. x runs -5.45, -5.82, -6.2 across each row, y is
            // 1.95 for 613–615 and 1.52 for 616–618, and z -4.4, rotation (5, 180, 0) and the 30 /
            // 36 pair are the same in all six.
            case 613:
                screenCameraPos.cameraPos = new Vector3(-5.45f, 1.95f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 614:
                screenCameraPos.cameraPos = new Vector3(-5.82f, 1.95f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 615:
                screenCameraPos.cameraPos = new Vector3(-6.2f, 1.95f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 616:
                screenCameraPos.cameraPos = new Vector3(-5.45f, 1.52f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 617:
                screenCameraPos.cameraPos = new Vector3(-5.82f, 1.52f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 618:
                screenCameraPos.cameraPos = new Vector3(-6.2f, 1.52f, -4.4f);
                screenCameraPos.cameraRotate = new Vector3(5f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 620:
                screenCameraPos.cameraPos = new Vector3(-4.73f, 2.1f, -1.62f);
                screenCameraPos.cameraRotate = new Vector3(34.5f, -115f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 621:
                screenCameraPos.cameraPos = new Vector3(-5.717f, 2f, -1.62f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 622:
                screenCameraPos.cameraPos = new Vector3(-5.695f, 2f, -1.05f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 625:
                screenCameraPos.cameraPos = new Vector3(-6.7f, 3f, -0.6f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;

                // This call comes after the four fields are written and runs on every
                // ScreenPos(625), not just the first. A repeated lookup of this screen number
                // therefore repeats the call with the same two event constants.
                ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE43, Const.Event.SHIKAKE44);
                break;
            case 626:
                screenCameraPos.cameraPos = new Vector3(-6.542f, 2f, -1.64f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 627:
                screenCameraPos.cameraPos = new Vector3(-6.8f, 1.68f, -2.13f);
                screenCameraPos.cameraRotate = new Vector3(65f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 630:
                screenCameraPos.cameraPos = new Vector3(-6.3f, 3f, -0.05f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;

                // Same call with the same two constants as case 625. 625 and 630 are the only
                // cases in the class with this side effect, so merging either into another case's
                // labels would add or drop the call for that screen.
                ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE43, Const.Event.SHIKAKE44);
                break;
            case 631:
                screenCameraPos.cameraPos = new Vector3(-6.54f, 2f, -1.04f);
                screenCameraPos.cameraRotate = new Vector3(45f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 632:
                screenCameraPos.cameraPos = new Vector3(-6.13f, 1.62f, -1.51f);
                screenCameraPos.cameraRotate = new Vector3(50f, 185f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            // 650 uses the same position as 600, (-4.25, 2, -0.18), but a rotation of (0, 180, 0)
            // instead of (5, 227, 0). Only the direction of view differs between the two.
            case 650:
                screenCameraPos.cameraPos = new Vector3(-4.25f, 2f, -0.18f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 660:
                screenCameraPos.cameraPos = new Vector3(-3.33f, 2f, -4f);
                screenCameraPos.cameraRotate = new Vector3(20f, 146f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 661:
                screenCameraPos.cameraPos = new Vector3(-2.64f, 2.36f, -5.3f);
                screenCameraPos.cameraRotate = new Vector3(0f, -180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 663:
                screenCameraPos.cameraPos = new Vector3(-2.17f, 1.68f, -4.57f);
                screenCameraPos.cameraRotate = new Vector3(64f, 142f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 664:
                screenCameraPos.cameraPos = new Vector3(-3.14f, 1.61f, -5.045f);
                screenCameraPos.cameraRotate = new Vector3(52.4f, 144f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            // 670, 675 and 680 share one wide placement. Its yaw -207 is kept as written, not as
            // 153, which differs from it by 360.
            case 670:
            case 675:
            case 680:
                screenCameraPos.cameraPos = new Vector3(-2.88f, 2f, -1.28f);
                screenCameraPos.cameraRotate = new Vector3(51.75f, -207f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 671 and 672 differ in x by 0.88 (-2.29 against -3.17) and in y by 0.02. The pair 673
            // and 674 below also differ in x by exactly 0.88 (-2.37 against -3.25).
            case 671:
                screenCameraPos.cameraPos = new Vector3(-2.29f, 2f, -0.58f);
                screenCameraPos.cameraRotate = new Vector3(28.3f, 167f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 672:
                screenCameraPos.cameraPos = new Vector3(-3.17f, 1.98f, -0.65f);
                screenCameraPos.cameraRotate = new Vector3(28.3f, 167f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 673:
                screenCameraPos.cameraPos = new Vector3(-2.37f, 2.05f, -3.5f);
                screenCameraPos.cameraRotate = new Vector3(29f, 21f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 674:
                screenCameraPos.cameraPos = new Vector3(-3.25f, 2.05f, -3.5f);
                screenCameraPos.cameraRotate = new Vector3(29f, 21f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            // The grouping here does not follow numeric order. 685 and 688 share a narrow view,
            // while 686 and 687 between them share a wide one with a different position and
            // rotation.
            case 685:
            case 688:
                screenCameraPos.cameraPos = new Vector3(-2.38f, 1.73f, -1.3f);
                screenCameraPos.cameraRotate = new Vector3(25f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 686:
            case 687:
                screenCameraPos.cameraPos = new Vector3(-2.56f, 2f, -1.58f);
                screenCameraPos.cameraRotate = new Vector3(40f, 157f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 690:
                screenCameraPos.cameraPos = new Vector3(-4.5f, 2f, -0.1f);
                screenCameraPos.cameraRotate = new Vector3(13.5f, 117f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 691:
                screenCameraPos.cameraPos = new Vector3(-2.07f, 1.6f, -0.24f);
                // Screen 691 has yaw -270, another angle left un-normalised, with pitch 70.
                screenCameraPos.cameraRotate = new Vector3(70f, -270f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            default:
                break;
        }

    }
    // endf

    /// <summary>
    /// 指定画面のカメラ位置設定（7F）
    /// </summary>
    /// <param name="_screenNo">画面No.</param>
    private void DispScreen700(int _screenNo)
    {
        // 700, 730 and 760 stand at almost the same spot, x 1.14 or 1.15, y 1.1, z -7, and mainly
        // differ in yaw: 180, -111 and -241.
        switch (_screenNo)
        {
            case 700:
                screenCameraPos.cameraPos = new Vector3(1.14f, 1.1f, -7f);
                screenCameraPos.cameraRotate = new Vector3(7f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 710:
                screenCameraPos.cameraPos = new Vector3(1.13f, 1.5f, -7.8f);
                screenCameraPos.cameraRotate = new Vector3(25f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 720 is the only narrow view among 710 to 726; its neighbours 710 and 721 stand close
            // by with the wide pair.
            case 720:
                screenCameraPos.cameraPos = new Vector3(0.949f, 0.55f, -8.13f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 721:
                screenCameraPos.cameraPos = new Vector3(1.13f, 1f, -7.96f);
                screenCameraPos.cameraRotate = new Vector3(40f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 725:
                screenCameraPos.cameraPos = new Vector3(2.8f, 1.4f, -9.32f);
                screenCameraPos.cameraRotate = new Vector3(0f, 90f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 726:
                screenCameraPos.cameraPos = new Vector3(2.92f, 0.7f, -8.54f);
                screenCameraPos.cameraRotate = new Vector3(27f, 110f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 730:
                screenCameraPos.cameraPos = new Vector3(1.15f, 1.1f, -7f);
                screenCameraPos.cameraRotate = new Vector3(7f, -111f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 740 and 741 form a narrow/wide pair facing yaw 270: the narrow one at x 0.1, z -7.78
            // and the wide one at x 0, z -7.92. 750 and 751 repeat this pattern lower down, at y
            // 0.75.
            case 740:
                screenCameraPos.cameraPos = new Vector3(0.1f, 1.18f, -7.78f);
                screenCameraPos.cameraRotate = new Vector3(0f, 270f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 741:
                screenCameraPos.cameraPos = new Vector3(0f, 1.2f, -7.92f);
                screenCameraPos.cameraRotate = new Vector3(0f, 270f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 750 takes x 0.15 where 740 has 0.1, and shares 740's z of -7.78 and yaw 270.
            case 750:
                screenCameraPos.cameraPos = new Vector3(0.15f, 0.75f, -7.78f);
                screenCameraPos.cameraRotate = new Vector3(0f, 270f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 751:
                screenCameraPos.cameraPos = new Vector3(0f, 0.75f, -7.92f);
                screenCameraPos.cameraRotate = new Vector3(20f, 270f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 760:
                screenCameraPos.cameraPos = new Vector3(1.15f, 1.1f, -7f);
                screenCameraPos.cameraRotate = new Vector3(7f, -241f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // 770, 771 and 774 share one wide view at z -10.2, while 772 and 773, numbered between
            // them, each have their own position.
            case 770:
            case 771:
            case 774:
                screenCameraPos.cameraPos = new Vector3(1.9f, 0.88f, -10.2f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            case 772:
                screenCameraPos.cameraPos = new Vector3(1.375f, 0.91f, -10.23f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 30f;
                screenCameraPos.camera919FOV = 36f;
                break;
            case 773:
                screenCameraPos.cameraPos = new Vector3(2.02f, 0.88f, -10.41f);
                screenCameraPos.cameraRotate = new Vector3(0f, 180f, 0f);
                screenCameraPos.cameraFOV = 90f;
                screenCameraPos.camera919FOV = 99.7f;
                break;
            // Numbers from 700 to 799 without a case, such as 701 or 799, leave the record as
            // ScreenPos created it.
            default:
                break;
        }

    }
    // endf

}
