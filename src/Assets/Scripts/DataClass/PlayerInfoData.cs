/*
 * Holds a fixed, compiled-in table of PlayerInfo records, grouped so that callers can fetch a
 * whole group or a single entry by plain array indexing, with no lookup method in between. The
 * table is built once by the static field initializer, before the field is first read, and is
 * never rebuilt afterwards. Each group has either three or five entries. Within a group, the
 * second constructor argument counts up from 1, so entry k sits at inner index k - 1. Adding a
 * group means appending a new inner array whose first argument equals its outer position, keeping
 * that numbering intact.
 */
using UnityEngine;

/// <summary>
/// Static data holder with no instance members, so creating an instance gives nothing that
/// PlayerInfoData.datas does not already expose. Every row pairs its fourth argument with its
/// string argument the same way: 273 with head01, 274 with head02, and so on up to 284 with head12.
/// When a row is edited, the two values have to be changed together to keep that pairing. Within
/// these rows, a ninth argument of 55 always comes with a tenth argument of 2, while 70 and 80
/// always come with 1.
/// </summary>
public class PlayerInfoData {
    /// <summary>
    /// Jagged array of 61 groups, outer indices 0 to 60, where each row's first argument equals the
    /// outer index it sits at. For example, datas[10][1] is the row starting 10, 2, which is also
    /// one of the rows that passes an eleventh argument (here 9). Only some rows pass that extra
    /// value, so the constructor must accept one either as an overload or as an optional parameter.
    /// Literals such as 75 and 75f are interchangeable here, because an int literal converts
    /// implicitly to a float parameter. readonly only fixes the outer reference: any code can still
    /// overwrite the elements, and such a change would be seen by every reader.
    /// </summary>
    public static readonly PlayerInfo[][] datas = new PlayerInfo[][] {
        new PlayerInfo[] {// 0
            new PlayerInfo(0, 1, 5, 275, "head03", 78f, 200f, 22f, 70f, 1),
            new PlayerInfo(0, 2, 4, 276, "head04", 82f, 150f, 20f, 80f, 1),
            new PlayerInfo(0, 3, 0, 273, "head01", 52f, 20f, 7f, 55f, 2)
        },
        new PlayerInfo[] {// 1
            new PlayerInfo(1, 1, 2, 277, "head05", 75, 150, 18, 70, 1),
            new PlayerInfo(1, 2, 1, 275, "head03", 78, 130, 16, 80, 1),
            new PlayerInfo(1, 3, 1, 276, "head04", 62, 100, 15, 80, 1),
            new PlayerInfo(1, 4, 0, 274, "head02", 55, 80, 13, 55, 2),
            new PlayerInfo(1, 5, 0, 273, "head01", 52, 40, 13, 55, 2)
        },
        new PlayerInfo[] {//2
            new PlayerInfo(2, 1, 2, 276, "head04", 82f, 270f, 23f, 70f, 1),
            new PlayerInfo(2, 2, 1, 275, "head03", 88f, 230f, 18, 80, 1),
            new PlayerInfo(2, 3, 0, 274, "head02", 75, 120, 14, 55, 2),
        },
        new PlayerInfo[] {//3
            new PlayerInfo(3, 1, 0, 274, "head02", 45, 220f, 16, 55f, 2),
            new PlayerInfo(3, 2, 0, 277, "head05", 65f, 200f, 15f, 55f, 2),
            new PlayerInfo(3, 3, 0, 273, "head01", 57, 180, 14, 55, 2),
        },
        new PlayerInfo[] {//4
            new PlayerInfo(4, 1, 0, 278, "head06", 58, 220f, 16f, 55f, 2),
            new PlayerInfo(4, 2, 0, 274, "head02", 55, 200, 15, 55, 2),
            new PlayerInfo(4, 3, 0, 275, "head03", 63, 180, 14, 55, 2),

        },
        new PlayerInfo[] {//5
            new PlayerInfo(5, 1, 0, 273, "head01", 62, 220, 20, 55, 2),
            new PlayerInfo(5, 2, 2, 276, "head04", 92, 280, 24, 70, 1),
            new PlayerInfo(5, 3, 2, 275, "head03", 78, 290, 23, 70, 1),
        },
        new PlayerInfo[] {//6
            new PlayerInfo(6, 1, 2, 276, "head04", 62, 240, 23, 70f, 1),
            new PlayerInfo(6, 2, 2, 277, "head05", 75, 240, 21, 70, 1),
            new PlayerInfo(6, 3, 1, 273, "head01", 52, 210, 20, 80, 1),
            new PlayerInfo(6, 4, 1, 275, "head03", 68, 220, 19, 80, 1),
            new PlayerInfo(6, 5, 0, 274, "head02", 55, 220, 17, 55, 2),
        },
        new PlayerInfo[] {//7
            new PlayerInfo(7, 1, 0, 274, "head02", 45, 220, 16, 55, 2),
            new PlayerInfo(7, 2, 2, 278, "head06", 68, 250, 20, 70, 1),
            new PlayerInfo(7, 3, 3, 275, "head03", 63, 240, 20, 55, 2),

        },
        new PlayerInfo[] {//8
            new PlayerInfo(8, 1, 2, 284, "head12", 98, 250f, 23, 70, 1),
            new PlayerInfo(8, 2, 2, 284, "head12", 88, 240, 22, 70, 1),
            new PlayerInfo(8, 3, 2, 284, "head12", 78, 220, 20, 70, 1),
            new PlayerInfo(8, 4, 2, 284, "head12", 68, 170, 18, 70, 1),
            new PlayerInfo(8, 5, 2, 284, "head12", 58, 120, 16, 70, 1),
        },
        new PlayerInfo[] {//9
            new PlayerInfo(9, 1, 1, 277, "head05", 75f, 260f, 21f, 80f, 1),
            new PlayerInfo(9, 2, 2, 273, "head01", 62f, 290f, 24f, 70f, 1),
            new PlayerInfo(9, 3, 4, 283, "head11", 95f, 330f, 28f, 80f, 1),
        },
        new PlayerInfo[] {// 10
            new PlayerInfo(10, 1, 1, 275, "head03", 58f, 250f, 20f, 80f, 1),
            new PlayerInfo(10, 2, 1, 279, "head07", 82, 260, 22, 80, 1, 9),
            new PlayerInfo(10, 3, 2, 278, "head06", 68f, 270f, 22f, 70f, 1)
        },
        new PlayerInfo[]{//11
            new PlayerInfo(11, 1, 1, 279, "head07", 92, 260, 23, 80, 1, 9),
            new PlayerInfo(11, 2, 1, 274, "head02", 60, 255, 24, 80, 1),
            new PlayerInfo(11, 3, 1, 275, "head03", 58, 250, 20, 80, 1),
        },
        new PlayerInfo[]{//12
            new PlayerInfo(12, 1, 1, 276, "head04", 62, 250f, 20f, 80f, 1),
            new PlayerInfo(12, 2, 1, 274, "head02", 55, 250f, 20f, 80f, 1),
            new PlayerInfo(12, 3, 1, 278, "head06", 68, 250, 20, 80, 1),
        },
        new PlayerInfo[]{// 13
            new PlayerInfo(13, 1, 2, 274, "head02", 65f, 290f, 24f, 70f, 1),
            new PlayerInfo(13, 2, 4, 277, "head05", 75, 320, 26, 80, 1),
            new PlayerInfo(13, 3, 6, 283, "head11", 95, 335, 28, 70, 1)
        },
        new PlayerInfo[]{// 14
            new PlayerInfo(14, 1, 2, 275, "head03", 58, 270f, 22f, 70f, 1),
            new PlayerInfo(14, 2, 3, 277, "head05", 65, 280, 23, 55, 2),
            new PlayerInfo(14, 3, 4, 278, "head06", 68, 300, 25, 80, 1),
        },
        new PlayerInfo[]{//15
            new PlayerInfo(15, 1, 3, 282, "head10", 82f, 280f, 23f, 55f, 2),
            new PlayerInfo(15, 2, 3, 277, "head05", 65f, 280f, 23f, 55f, 2),
            new PlayerInfo(15, 3, 3, 278, "head06", 68, 280, 23, 55, 2),        
        },
        new PlayerInfo[]{// 16
            new PlayerInfo(16, 1, 2, 275, "head03", 58, 270, 22, 70, 1),
            new PlayerInfo(16, 2, 2, 277, "head05", 65, 270, 22, 70, 1),
            new PlayerInfo(16, 3, 2, 278, "head06", 68, 270, 22, 70, 1),
        },
        new PlayerInfo[]{// 17
            new PlayerInfo(17, 1, 9, 284, "head12", 88f, 370f, 34f, 70f, 1),
            new PlayerInfo(17, 2, 9, 284, "head12", 88, 380, 33, 70, 1),
            new PlayerInfo(17, 3, 9, 284, "head12", 98, 370, 32, 70, 1),
            new PlayerInfo(17, 4, 9, 284, "head12", 68f, 280, 28f, 70f, 1),
            new PlayerInfo(17, 5, 9, 284, "head12", 58, 220, 26, 70, 1)
        },
        new PlayerInfo[]{//18
            new PlayerInfo(18, 1, 1, 279, "head07", 82, 270, 22, 80, 1, 9),
            new PlayerInfo(18, 2, 2, 277, "head05", 75, 290, 24, 70, 1),
            new PlayerInfo(18, 3, 3, 278, "head06", 78, 300, 25, 55, 2),
        },
        new PlayerInfo[]{//19
            new PlayerInfo(19, 1, 1, 279, "head07", 72f, 250f, 20f, 80f, 1, 9),
            new PlayerInfo(19, 2, 3, 274, "head02", 55, 280, 23, 55, 2),
            new PlayerInfo(19, 3, 3, 278, "head06", 68, 280, 23f, 55f, 2),
        },
        new PlayerInfo[]{// 20
            new PlayerInfo(20, 1, 4, 278, "head06", 68, 300, 27, 80, 1),
            new PlayerInfo(20, 2, 3, 277, "head05", 65, 290, 24, 55, 2),
            new PlayerInfo(20, 3, 2, 274, "head02", 65, 270, 22, 70, 1),
            new PlayerInfo(20, 4, 2, 276, "head04", 42, 180, 18, 70, 1),
            new PlayerInfo(20, 5, 1, 273, "head01", 22, 100, 14, 80, 1),
        },
        new PlayerInfo[]{//21
            new PlayerInfo(21, 1, 2, 275, "head03", 58, 270, 22, 70, 1),
            new PlayerInfo(21, 2, 3, 277, "head05", 65, 280, 23, 55, 2),
            new PlayerInfo(21, 3, 4, 278, "head06", 68, 300, 25, 80, 1),
        },
        new PlayerInfo[]{//22
            new PlayerInfo(22, 1, 1, 284, "head12", 88, 250, 22, 80, 1),
            new PlayerInfo(22, 2, 1, 284, "head12", 88, 260, 21, 80, 1),
            new PlayerInfo(22, 3, 1, 284, "head12", 98, 250, 20, 80, 1),
            new PlayerInfo(22, 4, 1, 284, "head12", 68, 160, 16, 80, 1),
            new PlayerInfo(22, 5, 1, 284, "head12", 58, 100, 14, 80, 1)
        },
        new PlayerInfo[]{//23
            new PlayerInfo(23, 1, 7, 284, "head12", 88, 330, 30, 55, 2),
            new PlayerInfo(23, 2, 7, 284, "head12", 88, 340, 29, 55, 2),
            new PlayerInfo(23, 3, 7, 284, "head12", 98, 330, 28, 55, 2),
            new PlayerInfo(23, 4, 7, 284, "head12", 68, 240, 24, 55, 2),            
            new PlayerInfo(23, 5, 7, 284, "head12", 58, 180, 22, 55, 2)
        },
        new PlayerInfo[]{ // 24
            new PlayerInfo(24, 1, 3, 282, "head10", 92, 300, 25, 55, 2),
            new PlayerInfo(24, 2, 4, 277, "head05", 75, 320, 27, 80, 1),
            new PlayerInfo(24, 3, 5, 278, "head06", 78, 340, 28, 70, 1)
        },
        new PlayerInfo[]{// 25
            new PlayerInfo(25, 1, 4, 273, "head01", 52, 300, 25, 80, 1),
            new PlayerInfo(25, 2, 4, 279, "head07", 72, 300, 25, 80, 1),
            new PlayerInfo(25, 3, 4, 278, "head06", 68, 300, 25, 80, 1),
        },
        new PlayerInfo[] {//26
            new PlayerInfo(26, 1, 2, 276, "head04", 62, 270, 22, 70, 1),
            new PlayerInfo(26, 2, 4, 277, "head05", 65, 300, 25, 80, 1),
            new PlayerInfo(26, 3, 5, 278, "head06", 68, 320, 26, 70, 1)
        },
        new PlayerInfo[] {//27
            new PlayerInfo(27, 1, 3, 276, "head04", 62, 280, 23, 55, 2),
            new PlayerInfo(27, 2, 3, 274, "head02", 55, 280, 23, 55, 2),
            new PlayerInfo(27, 3, 3, 278, "head06", 68, 280, 23, 55, 2),
        },
        new PlayerInfo[] {//28
            new PlayerInfo(28, 1, 6, 274, "head02", 55, 325, 27, 70, 1),
            new PlayerInfo(28, 2, 7, 277, "head05", 65, 330, 28, 55, 2),
            new PlayerInfo(28, 3, 8, 278, "head06", 68, 350, 30, 80, 1)
        },
        new PlayerInfo[] {//29
            new PlayerInfo(29, 1, 6, 278, "head06", 83, 320, 26, 70, 1),
            new PlayerInfo(29, 2, 5, 281, "head09", 93, 325, 25, 70, 1, 31),
            new PlayerInfo(29, 3, 4, 275, "head03", 73, 310, 27, 80, 1),
            new PlayerInfo(29, 4, 3, 277, "head05", 65, 280, 22, 55, 2),
            new PlayerInfo(29, 5, 2, 274, "head02", 55, 270, 23, 70, 1),
        },
        new PlayerInfo[] {// 30
            new PlayerInfo(30, 1, 4, 282, "head10", 87, 310, 26, 80, 1),
            new PlayerInfo(30, 2, 5, 281, "head09", 83, 330, 27, 70, 1, 31),
            new PlayerInfo(30, 3, 6, 278, "head06", 73, 335, 28, 70, 1)
        },
        new PlayerInfo[] {//31
            new PlayerInfo(31, 1, 5, 275, "head03", 58, 320, 26, 70, 1),
            new PlayerInfo(31, 2, 5, 277, "head05", 65, 320, 26, 70, 1),
            new PlayerInfo(31, 3, 5, 278, "head06", 68, 320, 26, 70, 1),
        },
        new PlayerInfo[] {//32
            new PlayerInfo(32, 1, 8, 284, "head12", 88, 350, 32, 80, 1),
            new PlayerInfo(32, 2, 8, 284, "head12", 88, 360, 31, 80, 1),
            new PlayerInfo(32, 3, 8, 284, "head12", 98, 350, 30, 80, 1),
            new PlayerInfo(32, 4, 8, 284, "head12", 68, 260, 26, 80, 1),
            new PlayerInfo(32, 5, 8, 284, "head12", 58, 200, 24, 80, 1)
        },
        new PlayerInfo[] {// 33
            new PlayerInfo(33, 1, 7, 282, "head10", 87, 340, 29, 55, 2),
            new PlayerInfo(33, 2, 8, 277, "head05", 70, 360, 31, 80, 1),
            new PlayerInfo(33, 3, 9, 278, "head06", 73, 380, 33, 70, 1)
        },
        new PlayerInfo[] {//34
            new PlayerInfo(34, 1, 6, 282, "head10", 82, 325, 27, 70, 1, 44),
            new PlayerInfo(34, 2, 6, 274, "head02", 55, 325, 27, 70, 1),
            new PlayerInfo(34, 3, 6, 278, "head06", 68, 325, 27, 70, 1),
        },
        new PlayerInfo[] {// 35
            new PlayerInfo(35, 1, 6, 274, "head02", 55, 325, 27, 70, 1),
            new PlayerInfo(35, 2, 8, 277, "head05", 65, 350, 30, 80, 1),
            new PlayerInfo(35, 3, 9, 278, "head06", 68, 370, 32, 70, 1),      
        },
        new PlayerInfo[] {//36
            new PlayerInfo(36, 1, 7, 275, "head03", 58, 330, 28, 55, 2),
            new PlayerInfo(36, 2, 7, 277, "head05", 65, 330, 28, 55, 2),
            new PlayerInfo(36, 3, 7, 278, "head06", 68, 330, 28, 55, 2),            
        },
        new PlayerInfo[] {//37
            new PlayerInfo(37, 1, 3, 284, "head12", 88, 280, 25, 55, 2),
            new PlayerInfo(37, 2, 3, 284, "head12", 88, 290, 24, 55, 2),
            new PlayerInfo(37, 3, 3, 284, "head12", 98, 280, 23, 55, 2),
            new PlayerInfo(37, 4, 3, 284, "head12", 68, 190, 19, 55, 2),
            new PlayerInfo(37, 5, 3, 284, "head12", 58, 130, 17, 55, 2)
        },
        new PlayerInfo[] {//38
            new PlayerInfo(38, 1, 4, 284, "head12", 88, 300, 27, 80, 1),
            new PlayerInfo(38, 2, 4, 284, "head12", 88, 310, 26, 80, 1),
            new PlayerInfo(38, 3, 4, 284, "head12", 98, 300, 25, 80, 1),
            new PlayerInfo(38, 4, 4, 284, "head12", 68, 210, 21, 80, 1),
            new PlayerInfo(38, 5, 4, 284, "head12", 58, 150, 19, 80, 1)
        },
        new PlayerInfo[] {//39
            new PlayerInfo(39, 1, 6, 282, "head10", 87, 335, 28, 70, 1, 44),
            new PlayerInfo(39, 2, 8, 277, "head05", 70, 360, 31, 80, 1),
            new PlayerInfo(39, 3, 9, 278, "head06", 73, 380, 33, 70, 1)
        },
        new PlayerInfo[] {//40
            new PlayerInfo(40, 1, 8, 273, "head01", 52, 350, 30, 80, 1),
            new PlayerInfo(40, 2, 8, 279, "head07", 72, 350, 30, 80, 1),
            new PlayerInfo(40, 3, 9, 278, "head06", 68, 370, 32, 70, 1)
        },
        new PlayerInfo[] {//41
            new PlayerInfo(41, 1, 7, 276, "head04", 62, 330, 28, 55, 2),
            new PlayerInfo(41, 2, 7, 277, "head05", 65, 330, 28, 55, 2),
            new PlayerInfo(41, 3, 7, 278, "head06", 68, 330, 28, 55, 2),            
        },
        new PlayerInfo[] {//42
            new PlayerInfo(42, 1, 8, 276, "head04", 62, 350, 30, 80, 1),
            new PlayerInfo(42, 2, 9, 274, "head02", 55, 370, 32, 70, 1),
            new PlayerInfo(42, 3, 10, 278, "head06", 68, 410, 36, 70, 1)            
        },
        new PlayerInfo[] {// 43
            new PlayerInfo(43, 1, 10, 278, "head06", 88, 405, 36, 70, 1),
            new PlayerInfo(43, 2, 9, 277, "head05", 85, 380, 34, 70, 1),
            new PlayerInfo(43, 3, 8, 274, "head02", 75, 365, 32, 80, 1),
            new PlayerInfo(43, 4, 8, 273, "head01", 52, 350, 31, 80, 1),
            new PlayerInfo(43, 5, 7, 276, "head04", 62, 330, 30, 55, 2)
        },
        new PlayerInfo[] {// 44
            new PlayerInfo(44, 1, 8, 275, "head03", 63, 360, 31, 80, 1),
            new PlayerInfo(44, 2, 9, 277, "head05", 70, 380, 33, 70, 1),
            new PlayerInfo(44, 3, 10, 278, "head06", 73, 420, 37, 70, 1)
        },
        new PlayerInfo[] {// 45
            new PlayerInfo(45, 1, 9, 282, "head10", 82, 370, 32, 70, 1),
            new PlayerInfo(45, 2, 9, 277, "head05", 65, 370, 32, 70, 1),
            new PlayerInfo(45, 3, 9, 278, "head06", 68, 370, 32, 70, 1)
        },
        new PlayerInfo[] {// 46
            new PlayerInfo(46, 1, 9, 275, "head03", 58, 370, 32, 70, 1),
            new PlayerInfo(46, 2, 9, 277, "head05", 65, 370, 32, 70, 1),
            new PlayerInfo(46, 3, 10, 278, "head06", 68, 410, 36, 70, 1)
        },
        new PlayerInfo[] {// 47
            new PlayerInfo(47, 1, 11, 284, "head12", 88, 415, 39, 70, 1),
            new PlayerInfo(47, 2, 11, 284, "head12", 88, 425, 38, 70, 1),
            new PlayerInfo(47, 3, 11, 284, "head12", 98, 415, 37, 70, 1),
            new PlayerInfo(47, 4, 11, 284, "head12", 68, 325, 33, 70, 1),
            new PlayerInfo(47, 5, 11, 284, "head12", 58, 265, 31, 70, 1),
        },
        new PlayerInfo[] {//48
            new PlayerInfo(48, 1, 9, 277, "head05", 70, 380, 33, 70, 1),
            new PlayerInfo(48, 2, 10, 278, "head06", 73, 420, 37, 70, 1),
            new PlayerInfo(48, 3, 11, 279, "head07", 77, 425, 38, 70, 1)
        },
        new PlayerInfo[] {// 49
            new PlayerInfo(49, 1, 9, 278, "head06", 68, 370, 32, 70, 1),
            new PlayerInfo(49, 2, 10, 279, "head07", 72, 410, 36, 70, 1),
            new PlayerInfo(49, 3, 10, 280, "head08", 75, 410, 36, 70, 1),
        },
        new PlayerInfo[] {//50
            new PlayerInfo(50, 1, 7, 279, "head07", 72, 330, 28, 55, 2),
            new PlayerInfo(50, 2, 7, 280, "head08", 75, 330, 28, 55, 2),
            new PlayerInfo(50, 3, 7, 281, "head09", 78, 330, 28, 55, 2),
        },
        new PlayerInfo[] {//51
            new PlayerInfo(51, 1, 10, 280, "head08", 75, 410, 36, 70, 1),
            new PlayerInfo(51, 2, 10, 281, "head09", 78, 410, 36, 70, 1),
            new PlayerInfo(51, 3, 11, 282, "head10", 82, 415, 37, 70, 1)
        },
        new PlayerInfo[] {// 52
            new PlayerInfo(52, 1, 5, 284, "head12", 88, 320, 28, 70, 1),
            new PlayerInfo(52, 2, 5, 284, "head12", 88, 330, 27, 70, 1),
            new PlayerInfo(52, 3, 5, 284, "head12", 98, 320, 26, 70, 1),
            new PlayerInfo(52, 4, 5, 284, "head12", 68, 230, 22, 70, 1),
            new PlayerInfo(52, 5, 5, 284, "head12", 58, 170, 20, 70, 1)
        },
        new PlayerInfo[] {//53
            new PlayerInfo(53, 1, 6, 284, "head12", 88, 325, 29, 70, 1),
            new PlayerInfo(53, 2, 6, 284, "head12", 88, 335, 28, 70, 1),
            new PlayerInfo(53, 3, 6, 284, "head12", 98, 325, 27, 70, 1),
            new PlayerInfo(53, 4, 6, 284, "head12", 68, 235, 23, 70, 1),
            new PlayerInfo(53, 5, 6, 284, "head12", 58, 175, 21, 70, 1),
        },
        new PlayerInfo[] {// 54
            new PlayerInfo(54, 1, 10, 281, "head09", 93, 430, 40, 70, 1),
            new PlayerInfo(54, 2, 11, 282, "head10", 92, 440, 40, 70, 1),
            new PlayerInfo(54, 3, 11, 283, "head11", 85, 435, 39, 70, 1)
        },
        new PlayerInfo[] {// 55
            new PlayerInfo(55, 1, 10, 277, "head05", 80, 430, 40, 70, 1),
            new PlayerInfo(55, 2, 10, 278, "head06", 78, 435, 39, 70, 1),
            new PlayerInfo(55, 3, 11, 279, "head07", 72, 435, 39, 70, 1)
        },
        new PlayerInfo[] {//56
            new PlayerInfo(56, 1, 10, 278, "head06", 83, 430, 40, 70, 1),
            new PlayerInfo(56, 2, 11, 279, "head07", 82, 440, 40, 70, 1),
            new PlayerInfo(56, 3, 11, 280, "head08", 75, 435, 39, 70, 1)
        },
        new PlayerInfo[] { // 57
            new PlayerInfo(57, 1, 10, 279, "head07", 92, 430, 41, 70, 1),
            new PlayerInfo(57, 2, 10, 280, "head08", 85, 435, 40, 70, 1),
            new PlayerInfo(57, 3, 10, 281, "head09", 78, 440, 39, 70, 1)
        },
        new PlayerInfo[] {// 58
            new PlayerInfo(58, 1, 7, 280, "head08", 95, 350, 33, 55, 2),
            new PlayerInfo(58, 2, 7, 281, "head09", 88, 355, 32, 55, 2),
            new PlayerInfo(58, 3, 7, 282, "head10", 82, 360, 31, 55, 2)
        },
        new PlayerInfo[] {//59
            new PlayerInfo(59, 1, 10, 284, "head12", 88, 410, 38, 70, 1),
            new PlayerInfo(59, 2, 10, 284, "head12", 88, 420, 37, 70, 1),
            new PlayerInfo(59, 3, 10, 284, "head12", 98, 410, 36, 70, 1),
            new PlayerInfo(59, 4, 10, 284, "head12", 68, 320, 32, 70, 1),
            new PlayerInfo(59, 5, 10, 284, "head12", 58, 260, 30, 70, 1)
        },
        new PlayerInfo[] {// 60
            new PlayerInfo(60, 1, 11, 281, "head09", 98, 435, 42, 70, 1),
            new PlayerInfo(60, 2, 11, 282, "head10", 92, 440, 41, 70, 1),
            new PlayerInfo(60, 3, 11, 283, "head11", 85, 445, 40, 70, 1)
        } 
    };
}
