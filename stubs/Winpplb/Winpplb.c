/*
 * Stand-in for the label printer driver Winpplb.dll (USB label printer), built as libWinpplb.so so
 * that Mono finds it for [DllImport("Winpplb.dll")]. It prints to a text file instead of a printer:
 * each call appends one line with its name and arguments to the file named by the environment
 * variable WINPPLB_LOG (default Winpplb.log in the working folder), so a label can be read back.
 * Strings come in as UTF-8 (Mono's marshalling of string) and are written as they are.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char PrinterName[] = "Winpplb USB Printer";

static void Log(const char *format, ...)
{
    const char *path = getenv("WINPPLB_LOG");
    FILE *file = fopen(path != NULL && *path != '\0' ? path : "Winpplb.log", "a");
    va_list args;
    if (file == NULL)
    {
        return;
    }
    va_start(args, format);
    vfprintf(file, format, args);
    va_end(args);
    fputc('\n', file);
    fclose(file);
}

/* The size of the data that B_EnumUSB writes. */
int B_GetUSBBufferLen(void)
{
    Log("B_GetUSBBufferLen()");
    return (int)sizeof(PrinterName);
}

/* Writes the name of the one printer there is into buf and answers how many there are. */
int B_EnumUSB(char *buf)
{
    Log("B_EnumUSB()");
    memcpy(buf, PrinterName, sizeof(PrinterName));
    return 1;
}

int B_CreateUSBPort(int nPort)
{
    Log("B_CreateUSBPort(%d)", nPort);
    return 0;
}

int B_Set_Direction(char direction)
{
    Log("B_Set_Direction('%c')", direction);
    return 0;
}

int B_Prn_Text_TrueType(int x, int y, int FSize, const char *FType, int Fspin, int FWeight, int FItalic, int FUnline,
    int FStrikeOut, const char *id_name, const char *data)
{
    Log("B_Prn_Text_TrueType(%d, %d, %d, \"%s\", %d, %d, %d, %d, %d, \"%s\", \"%s\")", x, y, FSize, FType, Fspin, FWeight,
        FItalic, FUnline, FStrikeOut, id_name, data);
    return 0;
}

int B_Prn_Barcode(int x, int y, int ori, const char *type, int narrow, int width, int height, char human, const char *data)
{
    Log("B_Prn_Barcode(%d, %d, %d, \"%s\", %d, %d, %d, '%c', \"%s\")", x, y, ori, type, narrow, width, height, human, data);
    return 0;
}

int B_Bar2d_QR(int x, int y, int model, int scl, char error, char dinput, int c, int d, int p, const char *data)
{
    Log("B_Bar2d_QR(%d, %d, %d, %d, '%c', '%c', %d, %d, %d, \"%s\")", x, y, model, scl, error, dinput, c, d, p, data);
    return 0;
}

int B_Print_Out(int labset)
{
    Log("B_Print_Out(%d)", labset);
    return 0;
}

void B_ClosePrn(void)
{
    Log("B_ClosePrn()");
}
