/* Stands in for the INI-file functions of Windows' kernel32 (GetPrivateProfileStringW, WritePrivateProfileStringW)
 * that Ini.cs calls with UTF-16 strings. Works on real INI files, kept in UTF-8; section and key names are
 * matched without regard to ASCII case, as Windows does. Built as libkernel32.so; Mono finds it through the
 * <dllmap> in the exe's .config. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t wchar16;

/* UTF-16 -> newly allocated UTF-8 (NULL stays NULL). */
static char *to_utf8(const wchar16 *s)
{
	size_t n = 0, i, o = 0;
	char *r;
	if (!s)
		return NULL;
	while (s[n])
		n++;
	r = malloc(n * 3 + 1);
	for (i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80)
			r[o++] = (char)c;
		else if (c < 0x800) {
			r[o++] = (char)(0xC0 | (c >> 6));
			r[o++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			r[o++] = (char)(0xE0 | (c >> 12));
			r[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
			r[o++] = (char)(0x80 | (c & 0x3F));
		} else {
			r[o++] = (char)(0xF0 | (c >> 18));
			r[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
			r[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
			r[o++] = (char)(0x80 | (c & 0x3F));
		}
	}
	r[o] = 0;
	return r;
}

/* UTF-8 (len bytes) -> UTF-16 into buf of size units, NUL-terminated; returns the units written (without NUL). */
static uint32_t from_utf8(const char *s, size_t len, wchar16 *buf, uint32_t size)
{
	const unsigned char *p = (const unsigned char *)s, *e = p + len;
	uint32_t o = 0;
	if (size == 0)
		return 0;
	while (p < e) {
		uint32_t c = *p++;
		if (c >= 0xF0 && p + 2 < e) {
			c = ((c & 0x07) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F);
			p += 3;
		} else if (c >= 0xE0 && p + 1 < e) {
			c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F);
			p += 2;
		} else if (c >= 0xC0 && p < e) {
			c = ((c & 0x1F) << 6) | (p[0] & 0x3F);
			p += 1;
		}
		if (c >= 0x10000) {
			if (o + 2 > size - 1)
				break;
			c -= 0x10000;
			buf[o++] = (wchar16)(0xD800 + (c >> 10));
			buf[o++] = (wchar16)(0xDC00 + (c & 0x3FF));
		} else {
			if (o + 1 > size - 1)
				break;
			buf[o++] = (wchar16)c;
		}
	}
	buf[o] = 0;
	return o;
}

/* The file as lines (without line ends); NULL lines array when it can't be read. */
static char **read_lines(const char *path, int *count)
{
	FILE *f = fopen(path, "rb");
	char *data, *p, **lines;
	long size;
	int n = 0, cap = 16;
	*count = 0;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	fseek(f, 0, SEEK_SET);
	data = malloc(size + 1);
	size = (long)fread(data, 1, size, f);
	fclose(f);
	data[size] = 0;
	p = data;
	if (size >= 3 && (unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF)
		p += 3;
	lines = malloc(cap * sizeof(char *));
	while (*p) {
		char *end = strchr(p, '\n');
		size_t len = end ? (size_t)(end - p) : strlen(p);
		size_t l = len;
		if (l > 0 && p[l - 1] == '\r')
			l--;
		if (n == cap)
			lines = realloc(lines, (cap *= 2) * sizeof(char *));
		lines[n] = malloc(l + 1);
		memcpy(lines[n], p, l);
		lines[n][l] = 0;
		n++;
		p += len + (end ? 1 : 0);
	}
	free(data);
	*count = n;
	return lines;
}

static void free_lines(char **lines, int n)
{
	int i;
	for (i = 0; i < n; i++)
		free(lines[i]);
	free(lines);
}

static const char *skip_blanks(const char *s)
{
	while (*s == ' ' || *s == '\t')
		s++;
	return s;
}

/* Length of s without trailing blanks. */
static size_t trimmed_len(const char *s, size_t len)
{
	while (len > 0 && (s[len - 1] == ' ' || s[len - 1] == '\t'))
		len--;
	return len;
}

/* Whether the line is "[section]" (the name compared without case). */
static int is_section(const char *line, const char *section)
{
	const char *s = skip_blanks(line), *end;
	size_t len;
	if (*s != '[')
		return 0;
	s = skip_blanks(s + 1);
	end = strchr(s, ']');
	if (!end)
		return 0;
	len = trimmed_len(s, (size_t)(end - s));
	return section && len == strlen(section) && strncasecmp(s, section, len) == 0;
}

static int is_any_section(const char *line)
{
	const char *s = skip_blanks(line);
	return *s == '[' && strchr(s, ']') != NULL;
}

/* If the line is "key=value" for this key, returns the start of the value (blanks skipped), else NULL. */
static const char *key_value(const char *line, const char *key)
{
	const char *s = skip_blanks(line), *eq = strchr(s, '=');
	size_t len;
	if (!eq || *s == ';')
		return NULL;
	len = trimmed_len(s, (size_t)(eq - s));
	if (len != strlen(key) || strncasecmp(s, key, len) != 0)
		return NULL;
	return skip_blanks(eq + 1);
}

/* Finds the section: index of its header line, or -1; *end gets the index after its last line. */
static int find_section(char **lines, int n, const char *section, int *end)
{
	int i, start = -1;
	for (i = 0; i < n; i++) {
		if (start < 0) {
			if (is_section(lines[i], section))
				start = i;
		} else if (is_any_section(lines[i]))
			break;
	}
	*end = i;
	return start;
}

static uint32_t get_string(const wchar16 *app, const wchar16 *key, const wchar16 *def, wchar16 *buf, uint32_t size, const wchar16 *file)
{
	char *section = to_utf8(app), *name = to_utf8(key), *path = to_utf8(file), *dflt = to_utf8(def);
	const char *value = dflt ? dflt : "";
	size_t len;
	char **lines = NULL;
	int n = 0, i, end, start;
	uint32_t r;

	if (section && name && path && (lines = read_lines(path, &n)) != NULL) {
		start = find_section(lines, n, section, &end);
		for (i = start + 1; start >= 0 && i < end; i++) {
			const char *v = key_value(lines[i], name);
			if (v) {
				value = v;
				break;
			}
		}
	}

	len = trimmed_len(value, strlen(value));
	if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
		value++;
		len -= 2;
	}
	r = from_utf8(value, len, buf, size);

	if (lines)
		free_lines(lines, n);
	free(section);
	free(name);
	free(path);
	free(dflt);
	return r;
}

/* value NULL deletes the key; key NULL deletes the section. */
static int write_string(const wchar16 *app, const wchar16 *key, const wchar16 *val, const wchar16 *file)
{
	char *section = to_utf8(app), *name = to_utf8(key), *value = to_utf8(val), *path = to_utf8(file);
	char **lines;
	int n = 0, i, end, start, found = -1, ok = 0, last;
	FILE *f;

	if (!section || !path)
		goto done;
	lines = read_lines(path, &n);
	if (!lines)
		lines = malloc(sizeof(char *));

	start = find_section(lines, n, section, &end);
	for (i = start + 1; start >= 0 && name && i < end; i++)
		if (key_value(lines[i], name)) {
			found = i;
			break;
		}

	f = fopen(path, "wb");
	if (f) {
		/* the last non-empty line of the section, where a new key goes */
		for (last = end - 1; start >= 0 && last > start && *skip_blanks(lines[last]) == 0; last--)
			;
		for (i = 0; i < n; i++) {
			if (start >= 0 && !name && i >= start && i < end)
				continue;
			if (i == found) {
				if (value)
					fprintf(f, "%s=%s\n", name, value);
				continue;
			}
			fprintf(f, "%s\n", lines[i]);
			if (start >= 0 && i == last && found < 0 && name && value)
				fprintf(f, "%s=%s\n", name, value);
		}
		if (start < 0 && name && value)
			fprintf(f, "%s[%s]\n%s=%s\n", n > 0 ? "\n" : "", section, name, value);
		ok = fclose(f) == 0;
	}
	free_lines(lines, n);
done:
	free(section);
	free(name);
	free(value);
	free(path);
	return ok;
}

uint32_t GetPrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *def, wchar16 *buf, uint32_t size, const wchar16 *file)
{
	return get_string(app, key, def, buf, size, file);
}

uint32_t GetPrivateProfileString(const wchar16 *app, const wchar16 *key, const wchar16 *def, wchar16 *buf, uint32_t size, const wchar16 *file)
{
	return get_string(app, key, def, buf, size, file);
}

int WritePrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *val, const wchar16 *file)
{
	return write_string(app, key, val, file);
}

int WritePrivateProfileString(const wchar16 *app, const wchar16 *key, const wchar16 *val, const wchar16 *file)
{
	return write_string(app, key, val, file);
}
