/*
 * stubs/win32: stand-in for the Windows user32/gdi32 calls of Gadget.dll's Win32 class.
 * Windows composes layered windows itself; here there is no such compositor, so every call
 * reports success and the gadget shows through Mono's own painting of its BackgroundImage.
 * DeleteObject frees the bitmap that Mono's Bitmap.GetHbitmap hands out (a libgdiplus image).
 */
#include <dlfcn.h>
#include <stdint.h>

void *GetDC(void *hwnd) { return (void *)1; }
int ReleaseDC(void *hwnd, void *hdc) { return 1; }
void *CreateCompatibleDC(void *hdc) { return (void *)1; }
int DeleteDC(void *hdc) { return 1; }
void *SelectObject(void *hdc, void *obj) { return (void *)1; }

int UpdateLayeredWindow(void *hwnd, void *hdcDst, void *pptDst, void *psize, void *hdcSrc,
                        void *pptSrc, int32_t crKey, void *pblend, int32_t dwFlags)
{
    return 1;
}

int DeleteObject(void *obj)
{
    int (*dispose)(void *) = 0;
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_NOLOAD);
    if (gdiplus)
        dispose = (int (*)(void *))dlsym(gdiplus, "GdipDisposeImage");
    if (dispose && obj)
        dispose(obj);
    return 1;
}
